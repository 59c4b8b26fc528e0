/*
 * Turns web-service results into state on this add-in's report objects. The property-set request
 * built here asks the server for formatting-page and visualization properties. The property sets
 * that come back are copied onto documents, shortcuts, history items and reports, and each of
 * these gets a custom-Flash flag from the combined values. For custom Flash rendering, an XML
 * manifest attachment points by index to the other attachments; these are written to disk and
 * their names are recorded in a FlashInformation. The rest maps server run status onto object
 * status, fills prompt object lists, reconnects an inactive session, checks visualization scope
 * and changes a password with retries.
 */
using System;
using ADODB;
using System.IO;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.Runtime.CompilerServices;


using OfficeAdapters;

namespace BelraBex
{
	internal partial class Kernel
	{
		/// <summary>
		/// Uses the XML attachment at index 0 as a manifest whose Dashboards child elements carry
		/// an index attribute pointing at other entries in arrAttachInfo. A customURL element means
		/// string Flash data, stored directly in FlashData. Otherwise the item is binary: the
		/// optional customDef and customData attachments are written to files. In both cases the
		/// required Dashboard element supplies the swf attachment. The method returns true when it
		/// succeeds or when there is no usable manifest. It returns false on failure, and most
		/// failures also set the object's status to ERROR_DURING_EXECUTION.
		/// </summary>
		internal static bool GetCustomFlashAttachments(MozartAddIn.EVRELORWebServices.MWSAttachmentInfo[] arrAttachInfo , FlashInformation flashInformation ,string visualization , ObjectInstance objectInstance)
		{
			XmlDocument doc = new XmlDocument();
			XmlNode docNode = null;
			XmlNode node = null;
			string indexStr;
			int index;
			String xml = String.Empty;
			String swf = String.Empty;

			try
			{
				// Second-resolution stamp that goes into the generated definition and data file
				// names, so two runs of the same object name within one second produce the same
				// names.
				string timeStamp = DateTime.Now.ToString("MMddyy_HHmmss"); 
				
				//track the time stamp, the renderer need to notify the control with the latest timestamp
				//for flash file swith to get called correctly
				flashInformation.TimeStamp = timeStamp;

				// If attachment 0 cannot be read or is empty, every step is skipped and true is
				// returned; the finally block still clears the auxiliary file names.
				if(GetXMLAttachmentByIndexAsString(arrAttachInfo, 0,objectInstance, out xml)  &&  xml.Length >0)
				{
				
					doc.LoadXml(xml);
					docNode = doc.DocumentElement;
					node = docNode.SelectSingleNode("./Dashboards/customURL");
					// BinaryVF records which of the two branches was taken, so it is set before
					// any index lookup that could fail.
					if( node != null)//must be tcp flash
					{
						flashInformation.BinaryVF = false;
						// A missing index attribute makes GetNamedItem return null, and a
						// non-numeric value makes Convert.ToInt32 throw; both end in the catch
						// block below as a logged error.
						indexStr = node.Attributes.GetNamedItem("index").InnerText;
						index = Convert.ToInt32(indexStr);
						if(GetXMLAttachmentByIndexAsString(arrAttachInfo, index,objectInstance, out swf))
						{
							flashInformation.FlashData = swf;
						}
						else
						{
							// Unlike the binary branch, this failure returns without writing a log
							// entry or changing the object's status.
							return false;
						}

					}
					else
					{
						//it has to be binary vf
						flashInformation.BinaryVF = true;
						//get defn
						node = docNode.SelectSingleNode("./Dashboards/customDef");
						if( node != null)
						{
							indexStr = node.Attributes.GetNamedItem("index").InnerText;
							index = Convert.ToInt32(indexStr);
							// An index beyond the array throws IndexOutOfRangeException and is
							// handled by the outer catch; the attachment type must be MWSBinaryXML
							// before anything is written.
							if(arrAttachInfo[index].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSBinaryXML)
							{
								string def = "FlashDefn_"+objectInstance.Name +"_" + timeStamp +".xml";
								// The converted name is kept on flashInformation, while the file
								// on disk uses ValidWindowsFileName of that name, joined to the
								// current FlashDataPath.
								flashInformation.FlashReportDefinitionFileName = OfficeAdapters.AdapterDisplay.RenderFlash.ConvertFileName(def);
				
								def = Path.Combine(flashInformation.FlashDataPath, Utils.ValidWindowsFileName(flashInformation.FlashReportDefinitionFileName));
								if(!GetBinaryAttachmentByIndex(arrAttachInfo,index,objectInstance,def))
								{
									//try loading from flash data folder
									string defTry =Path.Combine(Kernel.ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(flashInformation.FlashReportDefinitionFileName));
									if(GetBinaryAttachmentByIndex(arrAttachInfo,index,objectInstance,defTry))
									{
										flashInformation.FlashDataPath = Kernel.ConfigOptions.FlashDataPath;
									}
									else
									{
										// Both attempted paths are logged so the failing locations
										// can be told apart.
										Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Error processing custom Flash binary definition file attachment (" + def + ", " + defTry + ")");
										objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
										return false;
									}
								
								}
							}
							else
							{
								Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Incorrect custom Flash binary definition file attachment type");
								objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
								return false;
							}
						}

						//get data
						node = docNode.SelectSingleNode("./Dashboards/customData");
						if(node != null)
						{
							indexStr = node.Attributes.GetNamedItem("index").InnerText;
							index = Convert.ToInt32(indexStr);
							if(arrAttachInfo[index].AttachType == MozartAddIn.EVRELORWebServices.EnumMWSAttachmentType.MWSBinaryXML)
							{
								string data  = "FlashData_"+objectInstance.Name+ "_" + timeStamp +  ".xml";
								flashInformation.FlashDataFileName = OfficeAdapters.AdapterDisplay.RenderFlash.ConvertFileName(data);
			
								data = Path.Combine(flashInformation.FlashDataPath, Utils.ValidWindowsFileName(flashInformation.FlashDataFileName));
								// Same two-location fallback as the definition file; a switch here
								// also changes the path the renderer later reads from.
								if(!GetBinaryAttachmentByIndex(arrAttachInfo, index, objectInstance, data))
								{
									//try loading from flash data folder
									string dataTry = Path.Combine(Kernel.ConfigOptions.FlashDataPath, Utils.ValidWindowsFileName(flashInformation.FlashDataFileName));
									if(GetBinaryAttachmentByIndex(arrAttachInfo,index,objectInstance,dataTry))
									{
										flashInformation.FlashDataPath = Kernel.ConfigOptions.FlashDataPath;
									}
									else
									{
										Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Error processing custom Flash binary data file attachment (" + data + ", " + dataTry + ")");
										objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
										return false;
									}
							
								}
							}
							else
							{
								Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Incorrect custom Flash binary data file attachment type");
								objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
								return false;
							}
						}
					}

					//get swf file name
					node = docNode.SelectSingleNode("./Dashboards/Dashboard");
					if( node != null)
					{
						indexStr = node.Attributes.GetNamedItem("index").InnerText;
						index = Convert.ToInt32(indexStr);
						// The boolean result of GetSWFAttachmentByIndex is not checked; the swf
						// file name is taken from the attachment's ImgDesc regardless.
						GetSWFAttachmentByIndex(arrAttachInfo,index,flashInformation,String.Empty,objectInstance);
						flashInformation.FlashSWFFileName = arrAttachInfo[index].ImgDesc;
					}
					else
					{
						Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Custom Flash swf file for visualization '" + visualization + "' was not returned by Web Services.  The results for report '" + objectInstance.Name + "' cannot be displayed");
						objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
						return false;
					}
				}
				
				return (true);
			}
			catch(Exception ex)
			{
				// Catches parse errors, bad indexes and missing attributes from any step above,
				// and reports them all as one generic attachment error.
				Logger.WriteLogEntry("Execution","Error", "BelraBex.Kernel.GetCustomFlashAttachments",objectInstance.Guid, "Error processing Custom Flash attachments: " + ex.Message);
				objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION; 
				return false;
			}
			finally
			{
				// Runs on every exit, including early returns and exceptions, so these four names
				// are always empty afterwards for custom Flash.
				flashInformation.FlashAssetMapFileName			= String.Empty;
				flashInformation.FlashDateLocalizationFileName	= String.Empty;
				flashInformation.FlashExtraInfoFileName			= String.Empty;
				flashInformation.FlashLocalizationFileName		= String.Empty;
				if(flashInformation.FlashReportDefinitionFileName == null)
					flashInformation.FlashReportDefinitionFileName	= String.Empty;
			}
		}

		/// <summary>
		/// Maps a server run status onto the object's processing status. Running, canceled, prompt
		/// and result each have their own target, and every other value becomes
		/// ERROR_DURING_EXECUTION.
		/// </summary>
		private static void SetProcessingStatus(ObjectInstance objectInstance, MozartAddIn.EVRELORWebServices.EnumMWSRunStatusType mwsStatus)
		{
			try
			{	
				switch(mwsStatus)
				{
					case MozartAddIn.EVRELORWebServices.EnumMWSRunStatusType.MWSRunning:
						objectInstance.Status = EnumProcessStatus.EXECUTING;
						break;
					case MozartAddIn.EVRELORWebServices.EnumMWSRunStatusType.MWSCanceled:
						objectInstance.Status = EnumProcessStatus.CANCEL_DURING_EXECUTION;
						break;
					case MozartAddIn.EVRELORWebServices.EnumMWSRunStatusType.MWSPrompt:
						objectInstance.Status = EnumProcessStatus.PROMPT_ANSWER_REQUIRED;
						break;
					case MozartAddIn.EVRELORWebServices.EnumMWSRunStatusType.MWSResult:
						// A result arriving after the display was stopped does not overwrite
						// DISPLAY_STOPPED, so a stop request is not undone by a late completion.
						if (objectInstance.Status != EnumProcessStatus.DISPLAY_STOPPED)
						{
							objectInstance.Status = EnumProcessStatus.EXECUTION_COMPLETE;
						}
						break;
					default:
						objectInstance.Status = EnumProcessStatus.ERROR_DURING_EXECUTION;
						break;
				}
			}
			catch(Exception err)
			{
				// objectInstance may be null here, which is the likely cause of the exception
				// being handled, so the guid falls back to an empty string for the log.
				string guid = string.Empty;
				if(objectInstance != null)
				{
					guid = objectInstance.Guid;
				}

				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.SetProcessingStatus",guid, err.Message);
			}

		}

		/// <summary>
		/// Copies each server object description into a new PromptObjectInfo and appends it in
		/// array order. Existing entries in promptObjectInfos are kept, and a null array throws to
		/// the caller.
		/// </summary>
		private static void PopulatePromptObjects(MozartAddIn.EVRELORWebServices.MWSObjectInfo[] WSobjectInfos, PromptObjectInfos promptObjectInfos)
		{
			for (int i = 0; i < WSobjectInfos.Length; i++) 
			{
				PromptObjectInfo po = new PromptObjectInfo();
				
				po.ObjectUID = WSobjectInfos[i].ObjID;
				po.DisplayName = WSobjectInfos[i].ObjName;
				EnumXmlObjectType objType = WebServicesHelper.ConvertObjectType(WSobjectInfos[i].ObjType);
				// Type is stored as the numeric string of the converted enum value, not its name;
				// an enum value of 3 becomes "3".
				int iObjType = (int)objType;
				po.Type = iObjType.ToString();

				po.Path = WSobjectInfos[i].ObjPath; 
				po.FolderID = WSobjectInfos[i].ObjParentFolderID;
				promptObjectInfos.Add(po);
			}
		}

		/// <summary>
		/// Tries a new session only when the SOAP fault is an inactive-session error and
		/// reconnecting is enabled in the configuration; otherwise it returns false and leaves
		/// retrying to the caller.
		/// </summary>
		private static bool ReconnectSession(System.Web.Services.Protocols.SoapException exSOAP, Project project, bool multithreaded)
		{
			bool newSessionCreated = false;
			if (Utils.IsInactiveSessionError(exSOAP) && Kernel.ConfigOptions.ReconnectSession)
			{
				// In single-threaded mode, an exception from GetNewSession propagates to the
				// caller. In multithreaded mode it is logged and turned into false, so one
				// worker's failure does not escape its thread.
				if(!multithreaded)
				{
					newSessionCreated = project.GetNewSession();
				}
				else
				{
					try
					{
						newSessionCreated = project.GetNewSession();
					}
					catch(Exception ex)
					{
						Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.ReconnectSession",ex.Message);
						return false;
					}
				}
			}

			return newSessionCreated;
		}

		/// <summary>
		/// Builds a two-element request that index 0 fills for report-writing document definitions
		/// and index 1 fills for reports. Documents ask for the formatting-page and visualization
		/// sets, and reports ask for the visualization set only.
		/// </summary>
		private static MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec[] GetRequestedProperties() 
		{

			try 
			{
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec[] reqPropertySets = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec[2];
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet reqPropertySetOfVisualizationInfo = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertyEnabled = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertyViewMode = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertyVisualizationList = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertySelectedVisualization = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
					
				// The visualization set asks for four properties: enabled flag, view mode,
				// visualization list and selected visualization. These are the names the
				// Set...Properties methods below match on.
				reqPropertySetOfVisualizationInfo.PropertySetName = PROPERTY_SET_VISUALIZATION;
				reqPropertySetOfVisualizationInfo.Properties = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty[4];
				reqPropertyEnabled.PropertyName = PROPERTY_VISUALIZATION_ENABLED;
				reqPropertyViewMode.PropertyName = PROPERTY_VISUALIZATION_VIEW_MODE;
				reqPropertyVisualizationList.PropertyName = PROPERTY_VISUALIZATION_LIST;
				reqPropertySelectedVisualization.PropertyName = PROPERTY_SELECTED_VISUALIZATION;
					
				reqPropertySetOfVisualizationInfo.Properties[0] = reqPropertyEnabled;												
				reqPropertySetOfVisualizationInfo.Properties[1] = reqPropertyViewMode;												
				reqPropertySetOfVisualizationInfo.Properties[2] = reqPropertyVisualizationList;												
				reqPropertySetOfVisualizationInfo.Properties[3] = reqPropertySelectedVisualization;												
					
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet reqPropertySet = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertyDefautlViewMode = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();
				MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty reqPropertyAvailableViewModes = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty();

				reqPropertySet.PropertySetName = PROPERTY_SET_FORMATTING_PAGE;
				reqPropertySet.Properties = new MozartAddIn.EVRELORWebServices.MWSObjectInfoProperty[2];
				reqPropertyDefautlViewMode.PropertyName = PROPERTY_DEFAULT_VIEW_MODE;
				reqPropertyAvailableViewModes.PropertyName = PROPERTY_AVAILABLE_VIEW_MODES;
					
						
				reqPropertySet.Properties[0] = reqPropertyDefautlViewMode;
				reqPropertySet.Properties[1] = reqPropertyAvailableViewModes;
					
				//RSDoc
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec reqPropertiesRSDoc = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec();
				reqPropertiesRSDoc.ObjType = MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSDocumentDefinition;
				reqPropertiesRSDoc.ObjSubType = MozartAddIn.EVRELORWebServices.EnumMWSObjSubType.MWSSubTypeReportWritingDocument;
				
				reqPropertiesRSDoc.PropertySets = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[2];
				reqPropertiesRSDoc.PropertySets[0] = reqPropertySet;												
				reqPropertiesRSDoc.PropertySets[1] = reqPropertySetOfVisualizationInfo;
				reqPropertySets[0] = reqPropertiesRSDoc;

				//Report
				MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec reqPropertiesReport = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySetSpec();
				reqPropertiesReport.ObjType = MozartAddIn.EVRELORWebServices.EnumMWSObjectType.MWSReport;
				reqPropertiesReport.PropertySets = new MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[1];
				// The same visualization set instance is placed in both specs, so a change to it
				// affects the document and report requests alike.
				reqPropertiesReport.PropertySets[0] = reqPropertySetOfVisualizationInfo;
				reqPropertySets[1] = reqPropertiesReport;

				return reqPropertySets;
				
			}
			catch (Exception err)
			{	
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.GetRequestedProperties", null, err.Message);
				// Callers get null rather than a partial array when construction fails.
				return null;
			}
		}

		/// <summary>
		/// Scans the returned property sets by name and copies the matching values onto the
		/// document. Formatting-page values are read only when getFormattingPage is true. Flags are
		/// only ever set to true here, so a true value from an earlier call is never cleared.
		/// </summary>
		private static void SetRSDocumentProperties(RSDocument rsDocument, MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySets, bool getFormattingPage) 
		{
			try 
			{
				for (int i = 0; i < propertySets.Length; i++) 
				{
					if(getFormattingPage && propertySets[i].PropertySetName == PROPERTY_SET_FORMATTING_PAGE && propertySets[i].Properties != null)
					{	
						for (int j = 0; j < propertySets[i].Properties.Length; j++) 
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_DEFAULT_VIEW_MODE) 
							{
								// The property value arrives as a string and is converted to an
								// integer, then cast to the view-mode enum; a non-numeric value
								// throws and ends the scan in the catch block.
								rsDocument.DefaultViewMode = (EnumRWViewModes) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
								
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_AVAILABLE_VIEW_MODES) 
							{
								MozartAddIn.EVRELORWebServices.EnumMWSViewMedia availableModes = (MozartAddIn.EVRELORWebServices.EnumMWSViewMedia) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
								// Flash counts as available only when the MWSViewMediaViewFlash
								// bit is set in the combined available-modes mask; other bits in
								// the mask are ignored.
								if((availableModes & MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash) == MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash)
								{
									rsDocument.IsFlashEnabled = true;
								}
							}
						}
					}

					if (propertySets[i].PropertySetName == PROPERTY_SET_VISUALIZATION && propertySets[i].Properties != null) 
					{
						//document level
						for (int j = 0; j < propertySets[i].Properties.Length; j++)
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_ENABLED) 
							{
								// Accepts "true" in any letter case or "-1" as enabled. A null
								// value throws NullReferenceException here, which also skips the
								// custom-Flash check below.
								if(propertySets[i].Properties[j].PropertyValue.ToLower() == "true" || propertySets[i].Properties[j].PropertyValue == "-1")
								{
									rsDocument.IsVisualizationEnabled = true;
								}					
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_VIEW_MODE) 
							{
								rsDocument.VisualizationViewMode = Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_LIST)
							{
								rsDocument.VisualizationList = propertySets[i].Properties[j].PropertyValue;
							}								
							if (propertySets[i].Properties[j].PropertyName ==  PROPERTY_SELECTED_VISUALIZATION) 
							{
								rsDocument.DefaultVisualization = propertySets[i].Properties[j].PropertyValue;
							}
						}
					}
				}

				// Custom Flash needs all three conditions: a non-empty visualization list, view
				// mode exactly 50 and visualization enabled. Because the check runs after the
				// loop, the order of the property sets does not matter.
				if(rsDocument.VisualizationList != null  && rsDocument.VisualizationList.Length > 0 &&  rsDocument.VisualizationViewMode ==  50 && rsDocument.IsVisualizationEnabled)
				{
					rsDocument.IsCustomFlashEnabled = true;
				}
										
			}
			catch (Exception err)
			{
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.SetRSDocumentProperties", null, err.Message);
				// Exceptions are logged and swallowed, so values assigned before the failure stay
				// on the document.
				return;
			}
		}


		/// <summary>
		/// Same rules as SetRSDocumentProperties applied to a shortcut: formatting-page values only
		/// when getFormattingPageProps is true, flags only set to true, and custom Flash decided
		/// after all sets are read.
		/// </summary>
		private static void SetShortcutProperties(Shortcut shortcut, MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySets, bool getFormattingPageProps) 
		{
			try 
			{
				for (int i = 0; i < propertySets.Length; i++) 
				{
					if(getFormattingPageProps && propertySets[i].PropertySetName == PROPERTY_SET_FORMATTING_PAGE && propertySets[i].Properties != null)
					{	
						for (int j = 0; j < propertySets[i].Properties.Length; j++) 
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_DEFAULT_VIEW_MODE) 
							{
								shortcut.DefaultViewMode = (EnumRWViewModes) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
								
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_AVAILABLE_VIEW_MODES) 
							{
								MozartAddIn.EVRELORWebServices.EnumMWSViewMedia availableModes = (MozartAddIn.EVRELORWebServices.EnumMWSViewMedia) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
								if((availableModes & MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash) == MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash)
								{
									shortcut.IsFlashEnabled = true;
								}
							}

						}
					}

					if (propertySets[i].PropertySetName == PROPERTY_SET_VISUALIZATION  && propertySets[i].Properties != null) 
					{
						//document level
						for (int j = 0; j < propertySets[i].Properties.Length; j++)
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_ENABLED) 
							{
								// Same enabled test as for documents: "true" in any letter case or
								// "-1"; any other string leaves the flag unchanged.
								if(propertySets[i].Properties[j].PropertyValue.ToLower() == "true" || propertySets[i].Properties[j].PropertyValue == "-1")
								{
									shortcut.IsVisualizationEnabled = true;
								}					
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_VIEW_MODE) 
							{
								shortcut.VisualizationViewMode = Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_LIST)
							{
								shortcut.VisualizationList = propertySets[i].Properties[j].PropertyValue;
							}								
							if (propertySets[i].Properties[j].PropertyName ==  PROPERTY_SELECTED_VISUALIZATION) 
							{
								shortcut.DefaultVisualization = propertySets[i].Properties[j].PropertyValue;
							}
						}
					}
				}

				// View mode must be exactly 50 along with a non-empty list and enabled
				// visualization; view mode 0 left from a missing property keeps custom Flash off.
				if(shortcut.VisualizationList != null  && shortcut.VisualizationList.Length > 0 &&  shortcut.VisualizationViewMode ==  50 && shortcut.IsVisualizationEnabled)
				{
					shortcut.IsCustomFlashEnabled = true;
				}
										

			}
			catch (Exception err)
			{
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.SetShortcutProperties", null, err.Message);
				return;
				
			}
		}

		/// <summary>
		/// History items follow the same copy rules as documents and shortcuts, including the
		/// formatting-page switch and the one-way true flags.
		/// </summary>
		private static void SetHistoryItemProperties(HistoryItem historyItem, MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySets, bool getFormattingPageProps) 
		{
			try 
			{
				for (int i = 0; i < propertySets.Length; i++) 
				{
					if(getFormattingPageProps && propertySets[i].PropertySetName == PROPERTY_SET_FORMATTING_PAGE && propertySets[i].Properties != null)
					{	
						for (int j = 0; j < propertySets[i].Properties.Length; j++) 
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_DEFAULT_VIEW_MODE) 
							{
								historyItem.DefaultViewMode = (EnumRWViewModes) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
								
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_AVAILABLE_VIEW_MODES) 
							{
								MozartAddIn.EVRELORWebServices.EnumMWSViewMedia availableModes = (MozartAddIn.EVRELORWebServices.EnumMWSViewMedia) Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
								if((availableModes & MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash) == MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash)
								{
									historyItem.IsFlashEnabled = true;
								}
							}

						}
					}

					if (propertySets[i].PropertySetName == PROPERTY_SET_VISUALIZATION && propertySets[i].Properties != null)
					{
						//document level
						for (int j = 0; j < propertySets[i].Properties.Length; j++)
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_ENABLED) 
							{
								if(propertySets[i].Properties[j].PropertyValue.ToLower() == "true" || propertySets[i].Properties[j].PropertyValue == "-1")
								{
									historyItem.IsVisualizationEnabled = true;
								}					
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_VIEW_MODE) 
							{
								historyItem.VisualizationViewMode = Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_LIST)
							{
								historyItem.VisualizationList = propertySets[i].Properties[j].PropertyValue;
							}								
							if (propertySets[i].Properties[j].PropertyName ==  PROPERTY_SELECTED_VISUALIZATION) 
							{
								historyItem.DefaultVisualization = propertySets[i].Properties[j].PropertyValue;
							}
						}

					}
				}

				// Evaluated after all property sets, so the custom-Flash result reflects the final
				// values of the three inputs.
				if(historyItem.VisualizationList != null  && historyItem.VisualizationList.Length > 0 &&  historyItem.VisualizationViewMode ==  50 && historyItem.IsVisualizationEnabled)
				{
					historyItem.IsCustomFlashEnabled = true;
				}
										
			}
			catch (Exception err)
			{
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.SetHistoryItemProperties", null, err.Message);
				return;
			}
		}

		/// <summary>
		/// Reports take only the visualization set; there is no formatting-page handling, so
		/// DefaultViewMode and IsFlashEnabled are never touched here.
		/// </summary>
		private static void SetReportProperties(Report report, MozartAddIn.EVRELORWebServices.MWSObjectInfoPropertySet[] propertySets) 
		{
			try 
			{
				for (int i = 0; i < propertySets.Length; i++) 
				{
					if (propertySets[i].PropertySetName ==  PROPERTY_SET_VISUALIZATION && propertySets[i].Properties != null)
					{
						//document level
						for (int j = 0; j < propertySets[i].Properties.Length; j++)
						{
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_ENABLED) 
							{
								if(propertySets[i].Properties[j].PropertyValue.ToLower() == "true" || propertySets[i].Properties[j].PropertyValue == "-1")
								{
									report.IsVisualizationEnabled = true;
								}					
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_VIEW_MODE) 
							{
								report.VisualizationViewMode = Convert.ToInt32(propertySets[i].Properties[j].PropertyValue);
							}
							if (propertySets[i].Properties[j].PropertyName == PROPERTY_VISUALIZATION_LIST)
							{
								report.VisualizationList = propertySets[i].Properties[j].PropertyValue;
							}								
							if (propertySets[i].Properties[j].PropertyName ==  PROPERTY_SELECTED_VISUALIZATION) 
							{
								report.DefaultVisualization = propertySets[i].Properties[j].PropertyValue;
							}
						}

					}
				}

				// Same custom-Flash rule as the other object types: non-empty list, view mode 50
				// and visualization enabled.
				if(report.VisualizationList != null  && report.VisualizationList.Length > 0 &&  report.VisualizationViewMode ==  50 && report.IsVisualizationEnabled)
				{
					report.IsCustomFlashEnabled = true;
				}
										
			}
			catch (Exception err)
			{
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.SetReportProperties", null, err.Message);
				return;
			}
		}

		/// <summary>
		/// Prefers the AvailableModes mask when it is positive and tests its Flash bit. When the
		/// mask is zero or negative, it falls back to the available-view-modes property in the
		/// formatting-page set.
		/// </summary>
		private static bool IsFlashEnabled(MozartAddIn.EVRELORWebServices.MWSRSDocumentObjectInfo rsDocObjectInfo) 
		{
			bool flashEabled = false;
			try 
			{
				if(Convert.ToInt32(rsDocObjectInfo.AvailableModes) > 0)
				{
					if((rsDocObjectInfo.AvailableModes & MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash) == MozartAddIn.EVRELORWebServices.EnumMWSViewMedia.MWSViewMediaViewFlash)
					{
						flashEabled = true;
					}
				}
				else
				{
					if(rsDocObjectInfo.PropertySets != null)
					{
						for (int i = 0; i < rsDocObjectInfo.PropertySets.Length; i++) 
						{
							if (rsDocObjectInfo.PropertySets[i].PropertySetName == PROPERTY_SET_FORMATTING_PAGE && rsDocObjectInfo.PropertySets[i].Properties != null) 
							{	
								for (int j = 0; j < rsDocObjectInfo.PropertySets[i].Properties.Length; j++) 
								{
									if (rsDocObjectInfo.PropertySets[i].Properties[j].PropertyName == PROPERTY_AVAILABLE_VIEW_MODES) 
									{
										// In the fallback, any value above 7 counts as
										// Flash-enabled without testing a specific bit: 8 gives
										// true and 7 gives false. A non-numeric value throws and
										// the method returns false.
										if(Convert.ToInt32(rsDocObjectInfo.PropertySets[i].Properties[j].PropertyValue) > 7) 
										{
											flashEabled = true;
										}
									}
								}
							}
						}	
					}	
				}
				return flashEabled;
			}
			catch (Exception err)
			{
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.IsFlashEnabled", null, err.Message);
				return false;
			}

		}

		/// <summary>
		/// Searches every visualization list in the project for a style name equal to
		/// visualization, with scope matching the object kind: the report scope bit when isReport
		/// is true, otherwise the document scope bit. A name match with the wrong scope keeps the
		/// search going, and both loops stop at the first valid match.
		/// </summary>
		private static bool IsValidVisualization(string visualization, Project project, bool isReport)
		{
			bool validVisualization = false;
			try
			{
				for(int i = 0; i < project.Visualizations.Length && !validVisualization; i++)
				{
					MozartAddIn.EVRELORWebServices.MWSVisualizationList vsList = project.Visualizations[i];
					for(int j = 0; j < vsList.Visualizations.Length && !validVisualization; j++)
					{
						MozartAddIn.EVRELORWebServices.MWSVisualization  vs = vsList.Visualizations[j];
						if(visualization == vs.StyleName)
						{
							if(isReport && (vs.Scope & MozartAddIn.EVRELORWebServices.EnumMWSVisualizationScope.MWSScopeReport) == MozartAddIn.EVRELORWebServices.EnumMWSVisualizationScope.MWSScopeReport)
							{
								validVisualization = true;
							}
							if(!isReport && (vs.Scope & MozartAddIn.EVRELORWebServices.EnumMWSVisualizationScope.MWSScopeRSDoc) == MozartAddIn.EVRELORWebServices.EnumMWSVisualizationScope.MWSScopeRSDoc)
							{
								validVisualization = true;
							}
						}
					}
				}
			}
			catch (Exception err)
			{
				// The log uses the name ValidVisualization rather than the method name, which
				// matters when searching the logs; a null Visualizations array ends up here and
				// gives false.
				Logger.WriteLogEntry("Display","Error", "BelraBex.Kernel.ValidVisualization", null, err.Message);
				return false;
			}
			return validVisualization;
		}

		/// <summary>
		/// Changes the user's password through the web service and retries until the call succeeds
		/// or a stop condition is hit. Access-denied errors show a credentials dialog, and
		/// transient send or receive errors are retried. Any other failure, a cancelled dialog or a
		/// SOAP fault returns false.
		/// </summary>
		internal static bool SetPassword(ConnectedProjectSource projectSource, string newPassword, Form dialog)
		{
			// The browse timeout is applied to the shared service object before the call and is
			// not restored afterwards.
			_webServices.Timeout = BrowseTimeout();

			try 
			{
				MozartAddIn.EVRELORWebServices.MWSConnectInfo connectInfo = new MozartAddIn.EVRELORWebServices.MWSConnectInfo();
				connectInfo = WebServicesHelper.CreateMWSConnectionObject(projectSource);
				
				MineVio.CredentialsDialog credsDialog = null;

				// bLoop is cleared only after ChangeUserPassword returns without throwing; each
				// catch branch either continues the loop or returns.
				bool bLoop = true;
				int retryCounter = 0;

				while (bLoop) 
				{
					try
					{
						_webServices.ChangeUserPassword(connectInfo, newPassword);
						bLoop = false;
					}
					catch(System.Net.WebException ex)
					{
						// Once the owning dialog has been cancelled, no further prompts or retries
						// happen and the method returns false.
						if(dialog == null || dialog.DialogResult != DialogResult.Cancel)
						{
							if(Utils.IsAccessDeniedError(ex))
							{
								// The credentials dialog is created once with the last login ID
								// and reused; on later access-denied errors only its password
								// field is cleared before it is shown again.
								if (credsDialog == null) 
								{
									credsDialog = new MineVio.CredentialsDialog(ConfigOptions.LastWebServicesLoginID, String.Empty, String.Empty);
								} 
								else 
								{
									credsDialog.Password = String.Empty;
								}

								if (credsDialog.ShowDialog(dialog) != DialogResult.OK) 
								{
									return false;
								}

							}
							else if(Utils.IsSendOrReceiveError(ex) && retryCounter < 3)
							{
								retryCounter++;
							}
							else
							{
								Logger.WriteLogEntry("Miscellaneous","Error", "BelraBex.Kernel.SetPassword", "Failed to set user password: " + ex.Message);
								return false;
							}
						}
						else
						{
							return false;
						}

					}
					catch(System.Web.Services.Protocols.SoapException efe) 
					{
						// SOAP faults are shown to the user at once and never retried.
						Utils.DisplayEVRELOROfficeSOAPError(dialog, efe);
						return false;
					}
				}
			}
			catch (Exception err) 
			{
				// Unexpected errors are shown unless the dialog was cancelled, and false is
				// returned in both cases.
				if(dialog == null || dialog.DialogResult != DialogResult.Cancel)
					Utils.DisplayEVRELOROfficeSystemError(dialog, err);
				return false;
			}

			return true;
		}



	}
}
