using System;
using System.Collections;
using System.Xml;
using System.IO;
using System.Web;
using System.Web.Services.Protocols;

using MozartAddIn.EVRELORWebServices;
using OfficeAdapters.AdapterDisplay;
using System.Windows.Forms;



namespace BelraBex
{
	/// <summary>
	/// interface to CallaVia web server
	/// </summary>
	internal partial class Kernel
	{
		/// <summary>
		/// Fills documentInstance from the server result. For an HTML result it builds one
		/// in-memory report instance. Otherwise it builds one report instance per entry in
		/// ReportResults. Errors are logged and swallowed.
		/// </summary>
		private static void PopulateDocumentInstance(MWSObjectExecuteInfo objExecuteInfo, DocumentInstance documentInstance)
		{
			Report document = null;
			ReportInstance reportInstance = null;

			try
			{
				if (objExecuteInfo != null) {

					documentInstance.MessageID = objExecuteInfo.MsgID;

					SetProcessingStatus(documentInstance, objExecuteInfo.ExecuteStatus);

					documentInstance.PromptSuggestions = objExecuteInfo.PromptSuggestions;

					if (objExecuteInfo.ObjectInfo != null)
					{
						Document publicDocument = documentInstance.Document;

						publicDocument.DocumentName = objExecuteInfo.ObjectInfo.ObjName;
						publicDocument.Access = WebServicesHelper.ToString(objExecuteInfo.ObjectInfo.ObjAccessRights);
						publicDocument.CreationTime = Utils.AdjustServerTime(objExecuteInfo.ObjectInfo.ObjCreationTime);
						publicDocument.IsHidden = objExecuteInfo.ObjectInfo.ObjIsHidden;
						publicDocument.Description = objExecuteInfo.ObjectInfo.ObjDescription;
						publicDocument.FolderID = objExecuteInfo.ObjectInfo.ObjParentFolderID;
						publicDocument.ModificationTime = Utils.AdjustServerTime(objExecuteInfo.ObjectInfo.ObjModificationTime);
						publicDocument.Owner = objExecuteInfo.ObjectInfo.ObjOwner;
						publicDocument.Path = objExecuteInfo.ObjectInfo.ObjPath;
					}

					// PromptXML is copied only while the server is waiting for prompt answers.
					// SetProcessingStatus above must run first, because Status decides this check.
					if (documentInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
					{
						documentInstance.PromptXML = objExecuteInfo.PromptXML;
					}

					if (documentInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
					{
						if(documentInstance.DataRepresentation == EnumMOIExecutionType.MOIHtml)
						{
							// Taking this HTML HTML document and making it a report instance for in memory presentation (to it isn't streamed from disk).
							
							document = new Report();
							document.ObjectName = documentInstance.Document.ObjectName;
							document.ObjectID = documentInstance.Document.ObjectID;
							document.Project = documentInstance.Project;
							document.DeepCopy = true;

							reportInstance = new ReportInstance(document);
							reportInstance.FirstInGroup = true;
							reportInstance.MessageID = objExecuteInfo.MsgID;
							reportInstance.DataRepresentation = documentInstance.DataRepresentation;
							reportInstance.ExecutionFlags = documentInstance.ExecutionFlags;
							reportInstance.ResultFlags = documentInstance.ResultFlags;
							reportInstance.Status = documentInstance.Status;

							// note that result is *only* the ResultHTML.  There is no xmlFile.
							reportInstance.ResultHTML = objExecuteInfo.ResultHTML;

							if(documentInstance.MessageName != null && documentInstance.MessageName.Length > 0)
							{
								reportInstance.MessageName = documentInstance.MessageName;
							}
							documentInstance.ReportInstances.Add(reportInstance);
						}
						else
						{
							if(objExecuteInfo.ReportResults != null)
							{
								for(int index = 0; index < objExecuteInfo.ReportResults.Length; index++)
								{
									MWSExecuteInfo base_element = objExecuteInfo.ReportResults[index];
									document = new Report();
									// A report is built from its result XML only when the server
									// sent XML without a name. If it sent a name, the name wins
									// and the XML is not parsed here.
									if (base_element.ResultXML != null && base_element.ObjName == null)
									{
										document.InitializeFromXMLFile(base_element.ResultXML);
									}
									else
									{
										document.ObjectName = base_element.ObjName;
									}
									
									document.DeepCopy = true;
									document.ObjectID = base_element.ObjID;
									document.Project = documentInstance.Project;
									document.Type = base_element.ObjType;
									document.SubType = base_element.ObjSubType;

									reportInstance = new ReportInstance(document);
									// Only the first report of the group inherits the document's
									// FirstInGroup flag. Later reports are never first. The last
									// one is flagged so the document's output can be closed after
									// it.
									if (index > 0)
									{
										reportInstance.FirstInGroup = false;
									}
									else
									{
										reportInstance.FirstInGroup = documentInstance.FirstInGroup;
									}

									if (index == objExecuteInfo.ReportResults.Length - 1)
									{
										reportInstance.LastReportForDocument = true;
									}
									else
									{
										reportInstance.LastReportForDocument = false;
									}

									reportInstance.DataRepresentation = documentInstance.DataRepresentation;
									reportInstance.ExecutionFlags = documentInstance.ExecutionFlags;
									reportInstance.ResultFlags = documentInstance.ResultFlags;
									reportInstance.ChartAsImage = documentInstance.ChartAsImage;
									reportInstance.ChartImageType = documentInstance.ChartImageType;
									reportInstance.Status = documentInstance.Status;
									reportInstance.PresentAs = documentInstance.PresentAs;
									reportInstance.WebServices = documentInstance.WebServices;
									if (documentInstance.MessageName != null && documentInstance.MessageName.Length > 0)
									{
										reportInstance.MessageName = documentInstance.MessageName;
									}

									// The index is passed as attachmentIndex. The report instance
									// is added to the document even if PopulateReportInstance logs
									// an error.
									PopulateReportInstance(base_element, reportInstance, index, null);
									documentInstance.ReportInstances.Add(reportInstance);
								}
							}
							else
							{
								// A completed non-HTML document with no ReportResults adds no
								// report instances and only reports an error.
								Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_ERROR_DISPLAY_HTML_DOCUMENT_NO_DATA", new object[] {documentInstance.Name}));
							}
						}
					}
				}
			}
			catch (Exception err) 
			{
				Logger.WriteLogEntry("Display", "Error", "BelraBex.Kernel.PopulateDocumentInstance", documentInstance.Guid, err.Message);
			}		
		}

		/// <summary>
		/// Copies one server execution result into reportInstance. Exactly one result branch runs,
		/// chosen in this order: HTML, CSV, PDF, visualization XML, then XML or prompt. Any
		/// exception is logged, never rethrown, so a caller may receive a partly filled instance.
		/// </summary>
		private static void PopulateReportInstance(MWSExecuteInfo executeInfo, ReportInstance reportInstance, int attachmentIndex, MWSResultsWindow resultsWindow)
		{

			try
			{
				if (executeInfo != null)
				{
					reportInstance.MessageID = executeInfo.MsgID;

					SetProcessingStatus(reportInstance, executeInfo.ExecuteStatus);

					reportInstance.PromptSuggestions = executeInfo.PromptSuggestions;

					//Save the suggested graph type in the report instance
					reportInstance.GraphType = executeInfo.GraphType;

					//save the result metric information in the report instance
					reportInstance.Metrics.Clear();

					if (executeInfo.ResultsInfo != null) 
					{
						// These totals are taken only when ResultsInfo is present. Without it,
						// earlier values on the instance are kept.
						reportInstance.TotalColumns = executeInfo.ResultsInfo.TotalCols;
						reportInstance.TotalRows = executeInfo.ResultsInfo.TotalRows;
					}

					if (executeInfo.MetricInfo != null)
					{
						for (int index = 0; index < executeInfo.MetricInfo.Length; index++)
						{
							reportInstance.Metrics.Add(executeInfo.MetricInfo[index]);
						}
					}

					//if we have object information
					if (executeInfo.ObjectInfo != null)
					{
						//save it in our document item
						Report reportItem = reportInstance.Report;
						reportItem.ReportName = executeInfo.ObjectInfo.ObjName;
						reportItem.Access = WebServicesHelper.ToString(executeInfo.ObjectInfo.ObjAccessRights);
						reportItem.CreationTime = Utils.AdjustServerTime(executeInfo.ObjectInfo.ObjCreationTime);
						reportItem.IsHidden = executeInfo.ObjectInfo.ObjIsHidden;
						reportItem.Description = executeInfo.ObjectInfo.ObjDescription;
						reportItem.FolderID = executeInfo.ObjectInfo.ObjParentFolderID;
						reportItem.ModificationTime = Utils.AdjustServerTime(executeInfo.ObjectInfo.ObjModificationTime);
						reportItem.Owner = executeInfo.ObjectInfo.ObjOwner;
						reportItem.Path = executeInfo.ObjectInfo.ObjPath;
					}
					//save the actual results of the report execution
					if(reportInstance.DataRepresentation == EnumMOIExecutionType.MOIHtml && reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
					{
						reportInstance.ResultHTML = executeInfo.ResultHTML;
					}
					else if(reportInstance.DataRepresentation == EnumMOIExecutionType.MOICsv && reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
					{
						if(executeInfo.AttachInfo != null)
						{
							reportInstance.ResultCSV = GetCSVAttachment(executeInfo.AttachInfo, reportInstance);
						}
						else
						{
							reportInstance.ResultCSV = string.Empty;
						}
						// Save Report Layout to present pages properly.
						reportInstance.ReportLayout = executeInfo.OriginalLayout;

						// Save the information necessary to figure out how to name and present secondary pages of the report.
						if(executeInfo.ResultsInfo != null) 
						{
							reportInstance.PageByInfo = executeInfo.ResultsInfo.PageByInfo;
						}
					}
					else if (reportInstance.PresentAs == EnumPresentAs.PRESENTAS_PDF && reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
					{
						reportInstance.PDFFileName = GetPDFAttachment(executeInfo.AttachInfo, reportInstance);
					}
					else if ((reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE) && executeInfo.AttachInfo != null && (reportInstance.ResultFlags & EnumMWSResultFlags.MWSVisualizationXML) == EnumMWSResultFlags.MWSVisualizationXML)
					{
						// On failure the status is downgraded to an error. Any later step that
						// checks for EXECUTION_COMPLETE, such as storing InitialExecutionInfo,
						// then skips this instance.
						bool fAttachmentsProcessed = GetCustomFlashAttachments(executeInfo.AttachInfo, reportInstance.FlashInformation, reportInstance.SelectedVisualization, reportInstance);

						if (!fAttachmentsProcessed)
						{
							// Another awful hack to circumvent the lack of error reporting support in
							// the web services infrastructure.
							//
							// If we got back a visualization XML attachment then GetCustomFlashAttachments() would
							// have failed because we don't know how to render a visualization report yet!
							//
							// 'Prompt' folders use a similar hack to extract a message from a text attachment.

							reportInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
						}
					}
					else
					{
						if (executeInfo.AttachInfo != null)
						{
							reportInstance.ResultXMLFile = GetXMLAttachmentAsFile(executeInfo.AttachInfo, reportInstance, resultsWindow);
						}
						else if (executeInfo.ResultXML != null && executeInfo.ResultXML.Length > 0)
						{
							if (executeInfo.ExecuteStatus == EnumMWSRunStatusType.MWSPrompt)
							{
								reportInstance.PromptXML = executeInfo.ResultXML;
							}
							else if (reportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportDatamart || reportInstance.Report.SubType == EnumMWSObjSubType.MWSSubTypeReportCube)
							{	
								string resultName = string.Empty;
								if (Utils.DetermineResultFileName(reportInstance.ReportName, executeInfo.ExecuteStatus == EnumMWSRunStatusType.MWSPrompt ? Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_PROMPT_SUFFIX") : Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"), ".xml", out resultName))
								{
									if (Utils.WriteXMLResult(executeInfo.ResultXML, resultName))
									{
										reportInstance.ResultXMLFile = resultName;
									}
								}
							}
							else
							{
								// none of our current report types (non-promptable report/view, metrics, cube) should be getting
								// an XML string over the web services.  It should always be an MTOM attachment.

								reportInstance.ResultXMLFile =  string.Empty;
								Logger.WriteLogEntry("Display", "Error", "BelraBex.Kernel.PopulateReportInstance", reportInstance.Guid, string.Format("Internal Error: Expected MTOM attachment for non-prompt result XML [resultXML.Length={0}, executeInfo.ExecuteStatus: {1}]", executeInfo.ResultXML.Length, executeInfo.ExecuteStatus.ToString()));
							}
						}
						// Save Report Layout to present pages properly.

						reportInstance.ReportLayout = executeInfo.OriginalLayout;

						//Client should use ObjectInfo to set the ObjSubType instead of *only* executeInfo.ObjSubType.
						//If ObjectInfo is available client should use this ObjSubType.
						//If ObjectInfo is not available, then the subtype was explicitly requested so use executeInfo.ObjSubType.
						if (executeInfo.ObjectInfo != null && executeInfo.ObjectInfo.ObjSubType != EnumMWSObjSubType.MWSSubTypeDefault)
						{
							reportInstance.Report.SubType = executeInfo.ObjectInfo.ObjSubType;
						}
						else if (executeInfo.ObjSubType != EnumMWSObjSubType.MWSSubTypeDefault)
						{
							reportInstance.Report.SubType = executeInfo.ObjSubType;
						}
					}
					//do we have an image?
					if (((int)reportInstance.ResultFlags & (int)EnumMWSResultFlags.MWSReturnGraphBytes) == (int)EnumMWSResultFlags.MWSReturnGraphBytes && executeInfo.AttachInfo != null)
					{
						reportInstance.ResultImageAttachment = GetImageOfResult(executeInfo.AttachInfo, reportInstance);
					}

					//do we have a QueryString
					if (((int)reportInstance.ResultFlags & (int)EnumMWSResultFlags.MWSReturnQueryString) == (int)EnumMWSResultFlags.MWSReturnQueryString)
					{
						if (executeInfo.AttachInfo != null)
						{
							reportInstance.QueryString = GetQueryStringAttachment(executeInfo.AttachInfo, reportInstance);
						}
						else
						{
							reportInstance.QueryString = string.Empty;
						}
					}
					else
					{
						// QueryString always ends up set, and is empty whenever it was not
						// requested or no attachments came back.
						reportInstance.QueryString = string.Empty;
					}

					//store initial execution info into the new report instance
					if (reportInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE && reportInstance.InitialExecutionInfo == null)
					{
						reportInstance.InitialExecutionInfo = executeInfo;
					}
				}
			}
			catch (Exception err) 
			{
				Logger.WriteLogEntry("Display", "Error", "BelraBex.Kernel.PopulateReportInstance", reportInstance.Guid, err.Message);
			}
		}

		/// <summary>
		/// Fills an RS document instance. As in the other populate methods, exceptions are logged
		/// and never propagate.
		/// </summary>
		private static void PopulateRSDocumentInstance(MWSObjectExecuteInfo executeInfo, RSDocumentInstance documentInstance)
		{
			try 
			{
				if (executeInfo != null)
				{
					documentInstance.MessageID = executeInfo.MsgID;
					SetProcessingStatus(documentInstance, executeInfo.ExecuteStatus);
					documentInstance.PromptSuggestions = executeInfo.PromptSuggestions;

					if (executeInfo.ObjectInfo != null)
					{
						RSDocument rsDocument = documentInstance.Document;
						rsDocument.DocumentName = executeInfo.ObjectInfo.ObjName;
						rsDocument.Access = WebServicesHelper.ToString(executeInfo.ObjectInfo.ObjAccessRights);
						rsDocument.CreationTime = Utils.AdjustServerTime(executeInfo.ObjectInfo.ObjCreationTime);
						rsDocument.IsHidden = executeInfo.ObjectInfo.ObjIsHidden;
						rsDocument.Description = executeInfo.ObjectInfo.ObjDescription;
						rsDocument.FolderID = executeInfo.ObjectInfo.ObjParentFolderID;
						rsDocument.ModificationTime = Utils.AdjustServerTime(executeInfo.ObjectInfo.ObjModificationTime);
						rsDocument.Owner = executeInfo.ObjectInfo.ObjOwner;
						rsDocument.Path = executeInfo.ObjectInfo.ObjPath;


						// Set the options available for Document level
						if (executeInfo.ObjectInfo is MWSRSDocumentObjectInfo)
						{
							bool fSetProperties = true;
							MWSRSDocumentObjectInfo docObjectInfo = (MWSRSDocumentObjectInfo)executeInfo.ObjectInfo;

							// When AvailableModes is set, properties from PropertySets are passed
							// with fSetProperties false. Flash and default view mode come from
							// AvailableModes and DefaultMode instead.
							if(docObjectInfo.AvailableModes != EnumMWSViewMedia.MWSViewMediaNone)
							{
								// In 7.5, Document Properties are not populated during Execute.
								// In some rare cases in which AvailableModes is set during Execute, Document Properties exist
								// but are empty.  We check both.

								fSetProperties = false;

								// Update the IsFlashEnabled flag in Report Document
								if ((docObjectInfo.AvailableModes & EnumMWSViewMedia.MWSViewMediaViewFlash) == EnumMWSViewMedia.MWSViewMediaViewFlash) 
								{
									rsDocument.IsFlashEnabled = true;
								}

								// Also set the default view mode.
								if(System.Convert.ToInt32(docObjectInfo.DefaultMode) == System.Convert.ToInt32(EnumRWViewModes.VIEW_MODE_FLASH))
								{
									rsDocument.DefaultViewMode = EnumRWViewModes.VIEW_MODE_FLASH;
								}
								else
								{
									rsDocument.DefaultViewMode = EnumRWViewModes.VIEW_MODE_STATIC;
								}
							} 

							if(docObjectInfo.PropertySets != null)
							{
								// As per the patch comment, set document properties only when AvailableModes is not set.
								// This will work with pre-7.5.2 as well as 7.5.2 onwards.

								SetRSDocumentProperties(rsDocument, docObjectInfo.PropertySets, fSetProperties);
							}
						}

					}

					// Interactive Flash validation logic
					if (WebServicesHelper.ResultContainsRSDocumentHT(documentInstance.ResultFlags) &&
						documentInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE)
					{	
						// First construct combined HTML
						string htmlCode = String.Empty;

						if (executeInfo.AttachInfo != null)
						{
							htmlCode = GetHTMLAttachment(executeInfo.AttachInfo, documentInstance);
						}

						// Result for RWD HTML is only in Attachment
						executeInfo.ResultHTML = htmlCode;

						// Populate Report Definition
						documentInstance.ResultHTML = executeInfo.ResultHTML;
						documentInstance.LayoutOptions = executeInfo.LayoutInfo;

						if (ConfigOptions.SaveReportXML) 
						{
							Utils.WriteHTMLResultDebug(htmlCode, documentInstance.DocumentName, Utils.GetEVRELOROfficeString("MOZ_XML_DUMP_RESULT_SUFFIX"));
						}
					}
					else if (WebServicesHelper.ResultContainsRSDocumentOOXML(documentInstance.ResultFlags) && documentInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE) 
					{	// record the location of the output file
						if (executeInfo.AttachInfo != null) 
						{	
							documentInstance.OOXMLFileName = GetOOXMLAttachment(executeInfo.AttachInfo, documentInstance);
						}
							
						documentInstance.LayoutOptions = executeInfo.LayoutInfo;
					}
					else if (documentInstance.Status == EnumProcessStatus.PROMPT_ANSWER_REQUIRED)
					{
						documentInstance.PromptXML = executeInfo.PromptXML;
					}
					else if ((documentInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE) && (documentInstance.PresentAs == EnumPresentAs.PRESENTAS_PDF))
					{
						// In this branch AttachInfo is not checked for null before the call.
						documentInstance.PDFFileName = GetPDFAttachment(executeInfo.AttachInfo, documentInstance);
					}
					else
					{
						// First check if result flag corresponds to custom flash.  If so, try to get custom flash attachments - document definition, document data, string localization bundle and asset map.
						if(documentInstance.Status == EnumProcessStatus.EXECUTION_COMPLETE && executeInfo.AttachInfo != null) 
						{
							// Custom Flash is processed only when the visualization XML flag is
							// also set. Otherwise nothing further happens for that document.
							if (documentInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH || documentInstance.PresentAs == EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT)
							{
								if((documentInstance.ResultFlags & EnumMWSRSResultFlags.MWSRSVisualizationXML) == EnumMWSRSResultFlags.MWSRSVisualizationXML)
								{
									bool fAttachmentsProcessed = GetCustomFlashAttachments(executeInfo.AttachInfo, documentInstance.FlashInformation, documentInstance.SelectedVisualization, documentInstance);

									if (!fAttachmentsProcessed)
									{
										// Another awful hack to circumvent the lack of error reporting support in
										// the web services infrastructure.
										//
										// If we got back a visualization XML attachment then GetCustomFlashAttachments() would
										// have failed because we don't know how to render a visualization report yet!
										//
										// 'Prompt' folders use a similar hack to extract a message from a text attachment.

										documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									}
								}
								// Don't want to do anything else.  User has clicked on a custom visualization.
							}
							else
							{
								// If this wasn't a custom viz, then get the usual flash attachments.
								GetFlashAttachments(executeInfo.AttachInfo, documentInstance);
							}
						}
					}
				}
			}
			catch (Exception err) 
			{
				Logger.WriteLogEntry("Display", "Error", "BelraBex.Kernel.PopulateRSDocumentInstance", documentInstance.Guid, err.Message);
			}		
		}

		internal static void GetFlashAttachments(MWSAttachmentInfo[] arrAttachInfo, RSDocumentInstance documentInstance)
		{
			// Reads the dashboard parameter file at attachment 0, then saves each bundle it lists
			// to disk. File names are recorded on FlashInformation. Any failure sets
			// ERROR_DURING_EXECUTION.
			XmlDocument paramsXmlDoc = new XmlDocument();
			XmlNode paramsNode = null, bundleNode = null;
			string attchIndexStr, attchDataStr;
			int attchIndex;

			// StateMap should be empty string.  Don't render if empty.
			string stateMapStr = string.Empty;

			// Dynamic list of images could have arbitrary number of images.
			// We retrieve this list in the paramsNode and then render below.
			ArrayList imageIndices = new ArrayList();

			try
			{
				// Create a TimeStamp that needs to be used for all files - def, data, swf, etc.
				string fileTimeStamp = System.DateTime.Now.ToString("MMddyy_HHmmss");

				// set the default flash data path
				documentInstance.FlashInformation.TimeStamp = fileTimeStamp;

				string data = string.Empty;

				// The first attachment in the attachment array (index = 0) is the parameters file.
				if( GetXMLAttachmentByIndexAsString(arrAttachInfo, 0, documentInstance, out data) && data.Length > 0)
				{
					paramsXmlDoc.LoadXml(data);
					paramsNode = paramsXmlDoc.DocumentElement;

					XmlNodeList images;
					XmlNodeList swfs;

					// default file name for the dd file
					string defaultName;
					string language;
					string extraInformation;

					// Parameter.DocDefinition
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/DocDefnData");
					if (bundleNode != null) 
					{
						// An index attribute that is missing, or that does not fit in the
						// attachment array, throws. The catch at the end then marks the document
						// as failed.
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
							
						// The combined definition and data file is accepted only as binary XML.
						// Any other type fails the whole document.
						if(arrAttachInfo[attchIndex].AttachType == EnumMWSAttachmentType.MWSBinaryXML)
						{
							defaultName = "FlashDefnData_" + documentInstance.Name + "_" + fileTimeStamp + ".bin";

							// First try to set the default file name as if the combined document definitiona and data file didn't have an explicit file name
							// These bundles and assets can be persisted.  For now only local files are supported.
							documentInstance.FlashInformation.FlashDefinitionDataFileName = RenderFlash.ConvertFileName(defaultName);
							// Set PDdataPath
							defaultName = Path.Combine(documentInstance.FlashInformation.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDefinitionDataFileName));
							
							// Also set these to null so they don't get anything else
							documentInstance.FlashInformation.FlashDataFileName = null;
							documentInstance.FlashInformation.FlashReportDefinitionFileName = null;

							// The first attempt writes under the instance's FlashDataPath. Only if
							// that fails is ConfigOptions.FlashDataPath tried, and FlashDataPath
							// is moved there so later files and the renderer look in the same
							// folder.
							if (!GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, defaultName))
							{
								// Try saving to the ASP.Net temp directory if the user's persisted directory doesn't work
								string tempPath = Path.Combine(ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDefinitionDataFileName));
								if (GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, tempPath))
								{
									// Without this the Flash swf file doesn't render occasionally.
									documentInstance.FlashInformation.FlashDataPath = ConfigOptions.FlashDataPath;
								}
								else
								{
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash binary document definition/data attachment (" + defaultName + ", " + tempPath + ")");
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									// The method returns at the first attachment that cannot be
									// saved. Bundles after it are not processed, and files already
									// written stay on disk.
									return;
								}
							}
						}
						else
						{
							Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Internal Error: Combined document definition/data file is not in binary XML format");
							documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
							return;
						}
					}

					// Parameter.DocDefinition
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/DocDefn");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);

						if(arrAttachInfo[attchIndex].AttachType == EnumMWSAttachmentType.MWSBinaryXML)
						{
							defaultName = "FlashDefn_" + documentInstance.Name + "_" + fileTimeStamp + ".bin";
							// First try to set the default file name as if the combined document definitiona and data file didn't have an explicit file name
							// These bundles and assets can be persisted.  For now only local files are supported.
							documentInstance.FlashInformation.FlashReportDefinitionFileName = RenderFlash.ConvertFileName(defaultName);
							// Set PDdataPath
							defaultName = Path.Combine(documentInstance.FlashInformation.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashReportDefinitionFileName));

							if (!GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, defaultName))
							{
								// Try saving to the ASP.Net temp directory if the user's persisted directory doesn't work
								string tempPath = Path.Combine(ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashReportDefinitionFileName));
								if (GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, tempPath))
								{
									// Without this the Flash swf file doesn't render occasionally.
									documentInstance.FlashInformation.FlashDataPath = ConfigOptions.FlashDataPath;
								}
								else
								{
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash binary document definition attachment (" + defaultName + ", " + tempPath + ")");
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									return;
								}
							}
						} 
						else if(arrAttachInfo[attchIndex].AttachType == EnumMWSAttachmentType.MWSXML)
						{
							defaultName = "FlashDefn_" + documentInstance.Name + "_" + fileTimeStamp + ".xml";
							// First try to set the default file name as if the combined document definitiona and data file didn't have an explicit file name
							// These bundles and assets can be persisted.  For now only local files are supported.
							documentInstance.FlashInformation.FlashReportDefinitionFileName = RenderFlash.ConvertFileName(defaultName);
							// Set PDdataPath
							defaultName = Path.Combine(documentInstance.FlashInformation.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashReportDefinitionFileName));

							if (!GetXMLAttachmentByIndexAsFile(arrAttachInfo, attchIndex, documentInstance, defaultName)) 
							{
								// Try saving to the ASP.Net temp directory if the user's persisted directory doesn't work
								
								string tempPath = Path.Combine(ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashReportDefinitionFileName));

								if (GetXMLAttachmentByIndexAsFile(arrAttachInfo, attchIndex, documentInstance, tempPath)) 
								{
									// Without this the Flash swf file doesn't render occasionally.
									documentInstance.FlashInformation.FlashDataPath = ConfigOptions.FlashDataPath;
								}
								else
								{
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash text XML document definition attachment (" + defaultName + ", " + tempPath + ")");
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									return;
								}
							}
						}
						// Default name should be Flashdefn_<DocumentName> and not FlashData_Document<DocumentName> if DocDefn node exists.
					}

					// Parameter.DocData
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/DocData");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
						
						if(arrAttachInfo[attchIndex].AttachType == EnumMWSAttachmentType.MWSBinaryXML)
						{
							defaultName = "FlashData_" + documentInstance.Name + "_" + fileTimeStamp + ".bin";
							// First try to set the default file name as if the combined document definitiona and data file didn't have an explicit file name
							// These bundles and assets can be persisted.  For now only local files are supported.
							documentInstance.FlashInformation.FlashDataFileName = RenderFlash.ConvertFileName(defaultName);
							// Set PDdataPath
							defaultName = Path.Combine(documentInstance.FlashInformation.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDataFileName));

							if (!GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, defaultName))
							{
								// Try saving to the ASP.Net temp directory if the user's persisted directory doesn't work
								string tempPath = Path.Combine(ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDataFileName));
								if (GetBinaryAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance, tempPath))
								{
									// Without this the Flash swf file doesn't render occasionally.
									documentInstance.FlashInformation.FlashDataPath = ConfigOptions.FlashDataPath;
								}
								else
								{
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash binary document data attachment (" + defaultName + ", " + tempPath + ")");
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									return;
								}
							}
						} 
						else if(arrAttachInfo[attchIndex].AttachType == EnumMWSAttachmentType.MWSXML) 
						{
							defaultName = "FlashData_" + documentInstance.Name + "_" + fileTimeStamp + ".xml";
							// First try to set the default file name as if the combined document definitiona and data file didn't have an explicit file name
							// These bundles and assets can be persisted.  For now only local files are supported.
							documentInstance.FlashInformation.FlashDataFileName = RenderFlash.ConvertFileName(defaultName);
							// Set PDdataPath
							defaultName = Path.Combine(documentInstance.FlashInformation.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDataFileName));

							if (!GetXMLAttachmentByIndexAsFile(arrAttachInfo, attchIndex, documentInstance, defaultName))
							{
								// Try saving to the ASP.Net temp directory if the user's persisted directory doesn't work
								
								string tempPath = Path.Combine(ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(documentInstance.FlashInformation.FlashDataFileName));
								
								if (GetXMLAttachmentByIndexAsFile(arrAttachInfo, attchIndex, documentInstance, tempPath)) 
								{
									// Without this the Flash swf file doesn't render occasionally.
									documentInstance.FlashInformation.FlashDataPath = ConfigOptions.FlashDataPath;
								}
								else
								{
									Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash text XML document data attachment (" + defaultName + ", " + tempPath + ")");
									documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
									return;
								}
							}
						}
					}

					// Parameter.AssetMap
					// Check if asset map node exists in parameter file, else return null
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/AssetMap");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);

						// The return value is ignored here. A read failure leaves whatever value
						// the call wrote into stateMapStr, so it starts as empty rather than null.
						GetXMLAttachmentByIndexAsString(arrAttachInfo, attchIndex, documentInstance, out stateMapStr);
						documentInstance.FlashInformation.FlashAssetMap = stateMapStr;
					}

					// Parameter.StringsBundle
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/StringsBundle");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);

						GetXMLAttachmentByIndexAsString(arrAttachInfo, attchIndex, documentInstance, out language);
						documentInstance.FlashInformation.FlashLocalization = language;
					}

					// Parameter.DatesBundle
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/DatesBundle");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);

						GetXMLAttachmentByIndexAsString(arrAttachInfo, attchIndex, documentInstance, out attchDataStr);
						documentInstance.FlashInformation.FlashDateLocalization = attchDataStr;
					} 
					else 
					{
						// Without a DatesBundle node, the date localization is reset to null
						// explicitly. The other string bundles instead keep any value they held
						// before.
						documentInstance.FlashInformation.FlashDateLocalization = null;
					}

					// Parameter.ExtraInformation
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/ExtraInfoURL");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
						GetXMLAttachmentByIndexAsString(arrAttachInfo, attchIndex, documentInstance, out extraInformation);
						documentInstance.FlashInformation.FlashExtraInformation = extraInformation;
					}

					// Dynamic list of images could have arbitrary number of images.
					images = paramsNode.SelectNodes("./Dashboards/Image");
					// Images may appear any number of times. Their indices are collected first and
					// then handed to GetFlashImages in a single call.
					for(int index = 0 ; index < images.Count; index++) 
					{
						XmlNode image = images.Item(index);
						attchIndexStr = image.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
						imageIndices.Add(attchIndex);
					}
					GetFlashImages(arrAttachInfo, documentInstance, imageIndices);

					// Parameter.Dashboard
					bundleNode = paramsNode.SelectSingleNode("./Dashboards/Dashboard");
					if (bundleNode != null) 
					{
						attchIndexStr = bundleNode.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
						string dashboardVersion = WebServicesHelper.GetDashboardVersion();
						documentInstance.FlashInformation.FlashSWFFileName = GetSWFAttachmentByIndex(arrAttachInfo, attchIndex, documentInstance.FlashInformation, dashboardVersion, documentInstance);
					}

					swfs = paramsNode.SelectNodes("./Dashboards/SWF");
					for(int index = 0 ; index < swfs.Count; index++)
					{
						XmlNode swf = swfs.Item(index);
						attchIndexStr = swf.Attributes.GetNamedItem("index").InnerText;
						attchIndex = System.Convert.ToInt32(attchIndexStr);
						// Each SWF node passes its own index and the next index. The attachment
						// right after each SWF is therefore read as belonging to it.
						GetFlashControls(arrAttachInfo, attchIndex, attchIndex + 1, documentInstance);
					}
				}
			}
			catch (Exception err) 
			{
				Logger.WriteLogEntry("Execution", "Error", "BelraBex.Kernel.GetFlashAttachments", documentInstance.Guid, "Error processing Flash attachments: " + err.Message);
				documentInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
			}
		}
	}
}
