/*
 * Builds a zip-format System.IO.Packaging package from a list of files and extracts such packages
 * back to disk, reporting progress and errors to an optional wizard or form. Initialize sorts the
 * inputs into Excel, PowerPoint, Word and other groups. Compress then opens the package and walks
 * the groups in order, starting a fresh Office application through COM for each Office document so
 * the BelraBex API can list its reporting elements, whose Flash-related files and asset-map assets
 * are added next to the document. Shared fields carry the current application, its content-type
 * string and the BelraBex objects between these steps, and a manual-reset cancel event is polled
 * by the file, element, asset and package loops. Collected errors are shown, and the progress
 * dialog closed, when Compress or ExtractFromPackage finishes, and Initialize must run before
 * Compress.
 */
using System;

namespace PackageUtility
{
	public class EVRELORPackage
	{
		/// <summary>
		/// Set by Initialize and checked before message boxes and before most AddError calls on the
		/// packaging path; ExtractFromPackage uses its own silentMode argument instead.
		/// </summary>
		private bool _silentMode;
		/// <summary>
		/// COM application (Excel, PowerPoint or Word) for the document being processed; a new one
		/// is created per file, quit by Uninitialize after that file, and cleared in each Office
		/// group's finally block.
		/// </summary>
		private object _officeApplication;
		/// <summary>
		/// Serves both as the content type of the document's own package part and as the selector
		/// for which interop Quit Uninitialize calls; each Office group sets it before its loop.
		/// </summary>
		private string _applicationName;
		/// <summary>
		/// Package path after Compress has appended .zip where needed; also quoted in error
		/// messages and passed to the error dialog.
		/// </summary>
		private string _destinationFileName;
		private string[] _sourceFileNames;

		// Individual File Wise segregated File Name
		private string[] _excelSourceFiles;
		/// <summary>
		/// When created, each group array has the length of the whole input and keeps each file at
		/// its original index, so slots belonging to other groups stay null and the processing
		/// loops skip them.
		/// </summary>
		private string[] _ppSourceFiles;
		private string[] _wordSourceFiles;
		private string[] _otherSourceFiles;
		/// <summary>
		/// Created lazily by InitializeMozartAPI and dropped when an Office group finishes, so the
		/// next group builds a new one for its own application.
		/// </summary>
		private BelraBex.MOIOffice _moiOffice;
		/// <summary>
		/// Filled by GetPersistedReportingElements for the document currently open; overwritten for
		/// each document.
		/// </summary>
		private BelraBex.ReportingElements _reportingElements;

		/// <summary>
		/// Starts unsignalled. The loops poll it with a zero timeout, and Compress and
		/// ExtractFromPackage set it in their outer catch. Nothing in this class calls Reset, so
		/// once it is set, later loops on this instance stop at their first check.
		/// </summary>
		private System.Threading.ManualResetEvent _cancelEvent =
			new System.Threading.ManualResetEvent(false);

		// Indication for UI
		private System.Windows.Forms.Form _parentForm;
		/// <summary>
		/// Shared by every call on this instance; CloseParentForm hands the whole list to the
		/// form's error dialog.
		/// </summary>
		private System.Collections.ArrayList _errorArray =
			new System.Collections.ArrayList();

		// Small delegates needed for error handling
		private delegate void DelegateDisplayErrors(string packageFile, System.Collections.ArrayList errors);
		/// <summary>
		/// DelegateSendString carries one string and is used both for the file-progress message and
		/// for CloseDialog's error text; SetCallback fits the parameterless UpdateProgress methods.
		/// Each signature must match the form method it wraps for the delegate to bind.
		/// </summary>
		private delegate void DelegateSendString(string message);
		private delegate void SetCallback();

		/// <summary>
		/// Sorts the inputs by lower-cased extension into the four group arrays and stores the UI
		/// settings. Example: a.XLSX, b.txt, c.docx gives Excel [a.XLSX, null, null], other [null,
		/// b.txt, null], Word [null, null, c.docx], and no PowerPoint array at all. A file without
		/// an extension falls to the other group. A null array or a null entry throws inside the
		/// try, which shows the message unless silent and returns false.
		/// </summary>
		public bool Initialize(string[] sourceFileNames, bool silentMode, System.Windows.Forms.Form parentForm)
		{
			bool bSuccess = true;
			string sFileExtension = string.Empty;

			_parentForm = parentForm;
			_sourceFileNames = sourceFileNames;
			_silentMode = silentMode;

			try
			{
				// Segregate File Names by Office Applications
				for (int i = 0; i < sourceFileNames.Length; i++)
				{
					sFileExtension = System.IO.Path.GetExtension(sourceFileNames[i]).ToLower();

					// Check if the files are Excel/PowerPoint or Word Extensions
					// else treat the files as normal files that just has to be zipped
					switch (sFileExtension)
					{
						case ".xlsx":
						case ".xlsm":
						case ".xlsb":
						case ".xlam":
						case ".xltm":
						case ".xls":
						case ".xla":
						case ".xlt":
						case ".xlm":
						case ".xlw":
							// The array is created on the first file of its kind and sized to the
							// full input, not to the group's own count.
							if (_excelSourceFiles == null)
								_excelSourceFiles = new string[sourceFileNames.Length];

							_excelSourceFiles[i] = sourceFileNames[i];
							break;
						case ".pptx":
						case ".ppt":
						case ".pptm":
						case ".ppsx":
						case ".pps":
						case ".ppsm":
						case ".potx":
						case ".pot":
						case ".potm":
							if (_ppSourceFiles == null)
								_ppSourceFiles = new string[sourceFileNames.Length];

							_ppSourceFiles[i] = sourceFileNames[i];
							break;
						case ".docx":
						case ".docm":
						case ".dotx":
						case ".dotm":
						case ".doc":
						case ".dot":
							if (_wordSourceFiles == null)
								_wordSourceFiles = new string[sourceFileNames.Length];

							_wordSourceFiles[i] = sourceFileNames[i];
							break;
						default:
							if (_otherSourceFiles == null)
								_otherSourceFiles = new string[sourceFileNames.Length];

							_otherSourceFiles[i] = sourceFileNames[i];
							break;
					}
				}
			}
			catch (System.Exception ex)
			{
				if (!_silentMode)
					System.Windows.Forms.MessageBox.Show(ex.Message,
						BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				
				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Binds the BelraBex API to a running Office application; ProcessReportingElements passes
		/// the application just started for the current file. The MOIOffice object is created only
		/// when none exists, so within one group each file reuses it and calls OfflineInitialize
		/// again with the new application. A status other than MOISuccess, or an exception, returns
		/// false; only the exception path shows a message.
		/// </summary>
		internal bool InitializeMozartAPI(object application)
		{
			bool bSuccess = true;

			try
			{
				BelraBex.EnumMOIErrorStatus enumErrorStatus = BelraBex.EnumMOIErrorStatus.MOISuccess;
				if (_moiOffice == null)
				{
					_moiOffice = new BelraBex.MOIOffice();
				}
				_moiOffice.OfflineInitialize(application, out enumErrorStatus);
				if (enumErrorStatus != BelraBex.EnumMOIErrorStatus.MOISuccess)
				{
					bSuccess = false;
				}
			}
			catch
			{
				if (!_silentMode)
					System.Windows.Forms.MessageBox.Show(BelraBex.Utils.GetEVRELOROfficeString("MOZ_API_INITIALIZATION_ERROR"),
						BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Releases the API binding and quits the current Office application, choosing the interop
		/// type from _applicationName. Each Office group calls it after every file, so one
		/// application runs per file. Quit failures are logged rather than shown; other exceptions
		/// show a message unless silent. _officeApplication is left set here; the group's finally
		/// clears it.
		/// </summary>
		public void Uninitialize()
		{
			// Passed for Word's optional Quit parameters so they take their defaults.
			object missingValue = System.Reflection.Missing.Value;
			try
			{
				if (_moiOffice != null)
				{
					_moiOffice.Uninitialize();
				}

				if (_officeApplication != null)
				{
					// Close the Excel/PowerPoint/Word Application that was used to assist Packaging
					if (_applicationName == "application/excel")
					{
						// Marking the active workbook as saved lets Quit close Excel without
						// asking to save the read-only copy opened for packaging.
						try
						{
							// Address the File Close Dialog with no Active Document
							if (((Microsoft.Office.Interop.Excel.Application)_officeApplication).ActiveWorkbook != null)
								((Microsoft.Office.Interop.Excel.Application)_officeApplication).ActiveWorkbook.Saved = true;

							((Microsoft.Office.Interop.Excel.Application)_officeApplication).Quit();
						}
						catch (System.Exception exx)
						{
							BelraBex.Logger.WriteLogEntry("Miscellaneous",
										"Error", 
										"PackageUtility.EVRELORPackage.Uninitialize",
										exx.Message);
						}
					}
					else if (_applicationName == "application/powerpoint")
					{
						try
						{
							System.Threading.Thread.Sleep(350);
							((Microsoft.Office.Interop.PowerPoint.Application)_officeApplication).Quit();
						}
						catch (System.Exception exx)
						{
							BelraBex.Logger.WriteLogEntry("Miscellaneous",
										"Error",
										"PackageUtility.EVRELORPackage.Uninitialize",
										exx.Message);
						}
					}
					else if(_applicationName == "application/word")
					{
						// saveChanges false makes Word quit without saving; the two remaining
						// optional parameters get Missing.Value.
						try
						{
							// NB. _Application interface is used to solve disambiguation issue
							// between Microsoft Word "Quit" function and 
							// MfcControl::IMSTROfficeCtrl "Quit" function
							object saveChanges = false;
							((Microsoft.Office.Interop.Word._Application)_officeApplication).Quit(
								ref saveChanges, ref missingValue, ref missingValue);
						}
						catch (System.Exception ex)
						{
							BelraBex.Logger.WriteLogEntry("Miscellaneous",
										"Error", 
										"PackageUtility.EVRELORPackage.Uninitialize",
										ex.Message);
						}
					}
				}
			}
			catch (System.Exception exx)
			{
				if (!_silentMode)
					System.Windows.Forms.MessageBox.Show(exx.Message,
						BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes every grouped file, plus the reporting-element files each Office document
		/// references, into a package at destinationFile. Example: out becomes out.zip, while
		/// out.pkg is kept. FileMode.Create replaces an existing file. Returns true once the
		/// package is written and closed, whatever happened to single files; those failures reach
		/// the user only through the error list. On an exception it sets CancelEvent and returns
		/// false. The finally always runs CloseParentForm.
		/// </summary>
		public bool Compress(string destinationFile)
		{
			bool bSuccess = true;
			string errorMessage = string.Empty;
			try
			{
				_destinationFileName = destinationFile;
				
				// Add default extension as .zip to the Destination File if required
				if (System.IO.Path.GetExtension(_destinationFileName).Length == 0)
					_destinationFileName += ".zip";

				// Pack the Mozart Documents using System.IO.Packaging APIs.
				using (System.IO.Packaging.Package packageMOZ = System.IO.Packaging.Package.Open(_destinationFileName,
					System.IO.FileMode.Create))
				{
					// Process the Source Files and add to the Package
					ProcessSourceFiles(packageMOZ);
				}
				return bSuccess;	
			}	
			catch (System.Exception ex)
			{
				errorMessage = ex.Message;
				// With a parent form the message is not boxed here; it reaches CloseDialog through
				// errorMessage in the finally.
				if (!_silentMode && _parentForm == null)
					System.Windows.Forms.MessageBox.Show(ex.Message,
						BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			
				CancelEvent.Set();
				bSuccess = false;
				return bSuccess;
			}
			finally
			{
				CloseParentForm(_parentForm, errorMessage, true);
			}
		}

		/// <summary>
		/// The order is fixed: Excel, PowerPoint, Word, then other files. A later group runs
		/// unless a cancel was signalled. Each group records its own failed files, so a failed
		/// file, even the last one listed, does not keep the other groups out of the package.
		/// </summary>
		private void ProcessSourceFiles(System.IO.Packaging.Package package)
		{
			// Process All Excel Files for Packaging
			ProcessExcelFiles(package);
			
			// If nothing has been canceled, continue to Package the Mozart Document
			if (!(CancelEvent.WaitOne(0, false)))
				ProcessPowerPointFiles(package);

			// If nothing has been canceled, continue to Package the Mozart Document
			if (!(CancelEvent.WaitOne(0, false)))
				ProcessWordFiles(package);

			// Same zero-timeout poll as above: WaitOne(0, false) returns at once with the event's
			// state, so other files are skipped only when a cancel was signalled during the
			// earlier groups.
			if (!(CancelEvent.WaitOne(0, false)))
				ProcessOtherFiles(package);
		}

		/// <summary>
		/// Handles each Excel file in turn: checks that it exists, starts a hidden Excel instance,
		/// opens the workbook read-only and hands off to ProcessReportingElements, which adds the
		/// workbook and its referenced files. The inner finally calls Uninitialize after every file
		/// so that instance is quit. A missing file or failed open is recorded and the loop moves
		/// on. The flag is reset for every slot, and ProcessSourceFiles does not read the return
		/// value.
		/// </summary>
		private bool ProcessExcelFiles(System.IO.Packaging.Package package)
		{
			bool bSuccess = true;

			string tempSourceFile = string.Empty;

			if (_excelSourceFiles != null)
			{
				if (_excelSourceFiles.Length > 0)
				{
					Microsoft.Office.Interop.Excel.Application exlApp = null;

					// Missing Value Doesn't work with VB.NET while calling MFC ActiveX functions with optional parameters
					object missingValue = System.Reflection.Missing.Value;

					try
					{
						// Assign the APP ID
						_applicationName = "application/excel";

						// Null slots belong to other groups and are skipped; the cancel check runs
						// before each slot, so a cancel takes effect after the current file.
						for (int i = 0; i < _excelSourceFiles.Length && !(CancelEvent.WaitOne(0, false)); i++)
						{
							bSuccess = true;

							tempSourceFile = _excelSourceFiles[i];
							if (tempSourceFile != null && tempSourceFile.Length > 0)
							{
								if (System.IO.File.Exists(tempSourceFile) == false)
								{
									bSuccess = false;
									string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_SOURCE_FILE_NOT_FOUND", tempSourceFile);
									if (!_silentMode)
										AddError(tempSourceFile, sErrorMessage);
								}
								else
								{
									// Update UI to Indicate File Processing
									UpdateFileProgress(_parentForm, tempSourceFile);

									try
									{
										// Create the Excel Application COM Object
										_officeApplication = new Microsoft.Office.Interop.Excel.Application();
										if (_officeApplication != null)
										{
											exlApp = ((Microsoft.Office.Interop.Excel.Application)_officeApplication);
											exlApp.Visible = false;

											// Open the Source File 
											Microsoft.Office.Interop.Excel.Workbook sourceDoc = exlApp.Workbooks.Open(tempSourceFile,
												0,
												true, //Readonly - ReadWrite
												5, //LocalSystem 2 Depreceated
												"", //password - depreceated
												"", //write Reserved - depreceated
												true, //ignoreReadOnlyRecom - Readonly Recommended
												Microsoft.Office.Interop.Excel.XlPlatform.xlWindows,
												"\t", //Tab Delimited
												false, //Isdrap - Not a Drag and Drop File
												false, //
												0, //CorruptLoad - Destination Format intact
												false, //AddToMRU - Microsoft Backward Compatibility Depreceated
												false, //
												false); //WriteResPassword- Backward compatibility

											// A null workbook is recorded as an open error, and
											// nothing from this file enters the package.
											if (sourceDoc == null)
											{
												string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_OPENING_EXCEL_FILE", tempSourceFile);
												if (!_silentMode)
													AddError(tempSourceFile, sErrorMessage);
											}
											else
											{
												// Set the Excel Application to not visible
												exlApp.Visible = false;

												// Process Reporting Elements
												bSuccess = ProcessReportingElements(package, tempSourceFile);
											}
										}
										// Progress advances once for each file that got through
										// opening without an exception, whether or not its
										// reporting elements succeeded; missing files never
										// advance it.
										UpdateProgress(_parentForm);
									}
									catch (System.Exception exx)
									{
										BelraBex.Logger.WriteLogEntry("Miscellaneous",
											"Error", "PackageUtility.EVRELORPackage.ProcessExcelFiles", exx.Message);
										if (!_silentMode)
											AddError(tempSourceFile, exx.Message);

										bSuccess = false;
									}
									finally
									{
										// Runs even after an exception, so the Excel instance
										// started for this file is quit before the next one is
										// started.
										Uninitialize();
									}
								}
							}
						}
					}
					catch (System.Exception ex)
					{
						if (!_silentMode)
							System.Windows.Forms.MessageBox.Show(ex.Message,
								BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						
						bSuccess = false;
					}
					finally
					{
						// Clearing these makes the next group create its own API object and stops
						// Uninitialize from acting on an application that is already gone.
						_moiOffice = null;
						_officeApplication = null;
					}
				}
			}
			return bSuccess;
		}
			
		/// <summary>
		/// Same flow as the Excel group, but with a visible PowerPoint instance. Presentations.Open
		/// gets ReadOnly and Untitled true and WithWindow false. A presentation with no slides
		/// counts as an open failure. The presentation is given an active window before
		/// ProcessReportingElements runs, then marked saved and closed, and Uninitialize quits the
		/// instance.
		/// </summary>
		private bool ProcessPowerPointFiles(System.IO.Packaging.Package package)
		{
			bool bSuccess = true;

			string tempSourceFile = string.Empty;
			if (_ppSourceFiles != null)
			{
				if (_ppSourceFiles.Length > 0)
				{
					Microsoft.Office.Interop.PowerPoint.Application pptApp = null;
					Microsoft.Office.Interop.PowerPoint.Presentation ppt = null;

					// Missing Value Doesn't work with VB.NET while calling MFC ActiveX functions with optional parameters
					object missingValue = System.Reflection.Missing.Value;
					try
					{
						// Assign the APP ID
						_applicationName = "application/powerpoint";

						for (int i = 0; i < _ppSourceFiles.Length && !(CancelEvent.WaitOne(0, false)); i++)
						{
							tempSourceFile = _ppSourceFiles[i];
							if (tempSourceFile != null && tempSourceFile.Length > 0)
							{
								bSuccess = true;
								if (System.IO.File.Exists(tempSourceFile) == false)
								{
									bSuccess = false;
									string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_SOURCE_FILE_NOT_FOUND", tempSourceFile);
									if (!_silentMode)
										AddError(tempSourceFile, sErrorMessage);
								}
								else
								{
									// Update UI to Indicate File Processing
									UpdateFileProgress(_parentForm, tempSourceFile);

									try
									{
										// Process Mozart PP File Types
										// Create the PowerPoint Application COM Object
										_officeApplication = new Microsoft.Office.Interop.PowerPoint.Application();
										if (_officeApplication != null)
										{
											pptApp = ((Microsoft.Office.Interop.PowerPoint.Application)_officeApplication);
											pptApp.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;

											// Open the File in the Fixed Layout View
											ppt = pptApp.Presentations.Open(tempSourceFile,
												Microsoft.Office.Core.MsoTriState.msoTrue,
												Microsoft.Office.Core.MsoTriState.msoTrue,
												Microsoft.Office.Core.MsoTriState.msoFalse);

											if (ppt == null || (ppt.Slides.Count == 0))
											{
												string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_OPENING_PP_FILE", tempSourceFile);
												if (!_silentMode)
													AddError(tempSourceFile, sErrorMessage);
											}
											else
											{
												// Windows is 1-based in the PowerPoint object model.
												// When no window exists, as after opening without
												// one, a new window is made and the application
												// minimized.
												if (ppt.Windows.Count > 0)
												{
													// Make the window active
													ppt.Windows[1].Activate();
												}
												else
												{
													// Create a new window and set it as Active window
													ppt.NewWindow();
													ppt.Application.WindowState = Microsoft.Office.Interop.PowerPoint.PpWindowState.ppWindowMinimized;
												}

												// Process Reporting Elements
												bSuccess = ProcessReportingElements(package, tempSourceFile);

												// Close the PowerPoint File
												ppt.Saved = Microsoft.Office.Core.MsoTriState.msoTrue;
												// Saved is set first so Close does not prompt about
												// changes.
												ppt.Close();
											}
										}
										UpdateProgress(_parentForm);
									}
									catch(System.Exception ex)
									{
										if (!_silentMode)
											AddError(tempSourceFile, ex.Message);
				
										bSuccess = false;
									}
									finally
									{
										Uninitialize();
									}
								}
							}
						}
					}
					catch (System.Exception ex)
					{
						if (!_silentMode)
							System.Windows.Forms.MessageBox.Show(ex.Message,
								BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						
						bSuccess = false;
					}
					finally
					{
						_moiOffice = null;
						_officeApplication = null;
					}
				}
			}
			return bSuccess;
		}

		/// <summary>
		/// Same flow as the Excel group for Word. The instance is made visible and then minimized,
		/// each document opens read-only, and after processing Uninitialize quits Word without
		/// saving.
		/// </summary>
		private bool ProcessWordFiles(System.IO.Packaging.Package package)
		{
			// Missing Value Doesn't work with VB.NET while calling MFC ActiveX functions with optional parameters
			object missingValue = System.Reflection.Missing.Value;
			string tempSourceFile = string.Empty;
			bool bSuccess = true;

			if (_wordSourceFiles != null)
			{
				if (_wordSourceFiles.Length > 0)
				{
					Microsoft.Office.Interop.Word.Application wrdApp = null;
					Microsoft.Office.Interop.Word.Document wrdDoc = null;

					try
					{
						// Assign the APP ID
						_applicationName = "application/word";
						for (int i = 0; i < _wordSourceFiles.Length && !(CancelEvent.WaitOne(0, false)); i++)
						{
							bSuccess = true;
							tempSourceFile = _wordSourceFiles[i];
							if (tempSourceFile != null && tempSourceFile.Length > 0)
							{
								if (System.IO.File.Exists(tempSourceFile) == false)
								{
									bSuccess = false;
									string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_SOURCE_FILE_NOT_FOUND", tempSourceFile);
									if (!_silentMode)
										AddError(tempSourceFile, sErrorMessage);
								}
								else
								{
									// Boxed into object variables because Documents.Open takes
									// every argument by ref; the unused optional arguments get
									// Missing.Value.
									object docName = tempSourceFile;
									object repairDoc = true;
									object openReadOnly = true;

									// Update UI to Indicate File Processing
									UpdateFileProgress(_parentForm, tempSourceFile);

									try
									{
										_officeApplication = new Microsoft.Office.Interop.Word.Application();
										if (_officeApplication != null)
										{
											wrdApp = ((Microsoft.Office.Interop.Word.Application)_officeApplication);
											wrdApp.Visible = true;

											// Word 2007 Minimizes the Window always and it doesn't work BID 1159100
											wrdApp.WindowState = Microsoft.Office.Interop.Word.WdWindowState.wdWindowStateMinimize;
											Microsoft.Office.Interop.Word.Documents wordDocuments = wrdApp.Documents;

											// Open the Source File 
											wrdDoc = wordDocuments.Open(ref docName, ref missingValue, ref openReadOnly, ref missingValue,
												ref missingValue, ref missingValue, ref missingValue, ref missingValue, ref missingValue,
												ref missingValue, ref missingValue, ref repairDoc, ref missingValue, ref missingValue, ref missingValue,
												ref missingValue);

											if (wrdDoc == null)
											{
												string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_OPENING_WORD_FILE", tempSourceFile);
												if (!_silentMode)
													AddError(tempSourceFile, sErrorMessage);
											}
											else
											{
												// Process Reporting Elements
												bSuccess = ProcessReportingElements(package, tempSourceFile);
											}
										}
										UpdateProgress(_parentForm);
									}
									catch (System.Exception exx)
									{
										BelraBex.Logger.WriteLogEntry("Miscellaneous",
											"Error", "PackageUtility.EVRELORPackage.ProcessWordFiles", exx.Message);
										if (!_silentMode)
											AddError(tempSourceFile, exx.Message);

										bSuccess = false;
									}
									finally
									{
										Uninitialize();
									}
								}
							}
						}
					}	
					catch (System.Exception ex)
					{	
						if (!_silentMode)
							System.Windows.Forms.MessageBox.Show(ex.Message,
								BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
								System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						
						bSuccess = false;
					}
					finally
					{
						_moiOffice = null;
						_officeApplication = null;
					}
				}
			}
			return bSuccess;		
		}

		/// <summary>
		/// Adds each non-Office file as it is, under its bare file name and with content type
		/// application/misc; no Office application is involved. Because the folder is dropped, two
		/// inputs with the same name collapse: for C:\a\notes.txt then D:\b\notes.txt, both map to
		/// /notes.txt, AddPartToPackage finds the part already present and returns true, and only
		/// the first file is stored.
		/// </summary>
		private bool ProcessOtherFiles(System.IO.Packaging.Package package)
		{
			string tempSourceFile = string.Empty;
			string tempZipEntry = string.Empty;
			bool bSuccess = true;

			if (_otherSourceFiles != null)
			{
				// Now add other files to the package
				for (int i = 0; i < _otherSourceFiles.Length && !(CancelEvent.WaitOne(0, false)); i++)
				{
					bSuccess = true;
					tempSourceFile = _otherSourceFiles[i];
					if (tempSourceFile != null && tempSourceFile.Length > 0)
					{
						if (System.IO.File.Exists(tempSourceFile) == false)
						{
							bSuccess = false;
							string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_SOURCE_FILE_NOT_FOUND", tempSourceFile);
							if (!_silentMode)
								AddError(tempSourceFile, sErrorMessage);
						}
						else
						{
							// Update UI to Indicate File Processing
							UpdateFileProgress(_parentForm, tempSourceFile);

							// Generate ZipEntry Name
							tempZipEntry = System.IO.Path.GetFileName(tempSourceFile);

							// Add Source File to the Package
							bSuccess = AddPartToPackage(package, tempSourceFile, tempZipEntry, "application/misc");
						}
						// Unlike in the Office groups, progress advances for missing files too, as
						// long as the slot is non-empty.
						UpdateProgress(_parentForm);
					}
				}
			}
			return bSuccess;
		}

		/// <summary>
		/// Requires _officeApplication to hold the application that has currentFileName open, and
		/// _applicationName to hold the group's content type. It binds the API, adds the document
		/// itself under its file name, then asks the API for the document's persisted reporting
		/// elements and adds each one's files. If the API cannot be bound, nothing is added for
		/// this file.
		/// </summary>
		private bool ProcessReportingElements(System.IO.Packaging.Package package, string currentFileName)
		{
			bool bSuccess = true;
			try
			{
				bSuccess = InitializeMozartAPI(_officeApplication);

				if (bSuccess == true)
				{
					// Add the current Mozart file
					string sFileName = System.IO.Path.GetFileName(currentFileName);

					bSuccess = AddPartToPackage(package, currentFileName, sFileName, _applicationName);

					if (bSuccess == true)
					{
						// Enumerate the current Reporting Elements Objects in the Document
						_moiOffice.GetPersistedReportingElements(out _reportingElements);
						// A null collection means only the document itself is packaged.
						if (_reportingElements != null)
						{
							for (int i = 0; i < _reportingElements.Count &&
								!(CancelEvent.WaitOne(0, false)); i++)
							{
								BelraBex.ReportingElement reportingElement = _reportingElements.Item(i);
								bSuccess = AddReportingElementToPackage(package, reportingElement, currentFileName);
							}
						}
					}
					else
					{
						AddError(currentFileName, BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ERROR"));
					}
				}
			}
			catch (System.Exception exx)
			{
				if (!_silentMode)
					AddError(currentFileName, exx.Message);

				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Only elements presented as one of the four Flash kinds contribute files; any other
		/// element, or one lacking properties or display settings, adds nothing and returns true.
		/// Each named file is resolved against FlashDataPath or FlashControlPath and stored under
		/// its bare name, so identical names from different elements share one entry. A null or
		/// empty file name is skipped, and each add overwrites bSuccess.
		/// </summary>
		private bool AddReportingElementToPackage(System.IO.Packaging.Package package, BelraBex.ReportingElement reportingElement, string currentFile)
		{
			bool bSuccess = true;
			try
			{
				// Initialize
				BelraBex.ReportProperties reportProperties;
				string fileLocation = string.Empty;
				string tempFile = string.Empty;

				reportingElement.GetReportProperties(out reportProperties);
				BelraBex.DisplaySettings dispSetting = null;
				reportingElement.GetDisplaySettings(out dispSetting);

				if (dispSetting != null && reportProperties != null)
				{
					if (dispSetting.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH ||
						dispSetting.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_CUSTOM_FLASH_IMPLICIT ||
						dispSetting.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH ||
						dispSetting.PresentAs == BelraBex.EnumPresentAs.PRESENTAS_FLASH_IMPLICIT)
					{
						try
						{
							// Add Flash Definition Data File
							if (reportProperties.FlashDefintionDataFileName != null && reportProperties.FlashDefintionDataFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashDataPath, reportProperties.FlashDefintionDataFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDefintionDataFileName, "application/octet-stream");
							}

							// Add Flash Data File
							if (reportProperties.FlashDataFileName != null && reportProperties.FlashDataFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashDataPath, reportProperties.FlashDataFileName);
								// The extension test ignores case: chart.BIN is stored as
								// application/octet-stream and chart.xml as text/xml. The
								// definition file below follows the same rule.
								if (String.Compare(System.IO.Path.GetExtension(fileLocation), ".bin", true) == 0)
									bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDataFileName,
										"application/octet-stream");
								else
									bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDataFileName, "text/xml");
							}

							// Add Flash Definition XML File
							if (reportProperties.FlashDefinitionFileName != null && reportProperties.FlashDefinitionFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashDataPath, reportProperties.FlashDefinitionFileName);
								if (String.Compare(System.IO.Path.GetExtension(fileLocation), ".bin", true) == 0)
									bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDefinitionFileName,
										"application/octet-stream");
								else
									bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDefinitionFileName, "text/xml");
							}

							// Add Flash Localization File
							if (reportProperties.FlashLocalizationFileName != null && reportProperties.FlashLocalizationFileName.Length > 0)
							{
								// Localization, date-localization and SWF files resolve against
								// FlashControlPath; the other files use FlashDataPath.
								fileLocation = System.IO.Path.Combine(reportProperties.FlashControlPath, reportProperties.FlashLocalizationFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashLocalizationFileName, "text/xml");
							}

							// Add Flash Date Localization File
							if (reportProperties.FlashDateLocalizationFileName != null && reportProperties.FlashDateLocalizationFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashControlPath, reportProperties.FlashDateLocalizationFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashDateLocalizationFileName, "text/xml");
							}

							// Add Flash Extra Info File
							if (reportProperties.FlashExtraInfoFileName != null && reportProperties.FlashExtraInfoFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashDataPath, reportProperties.FlashExtraInfoFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashExtraInfoFileName, "text/xml");
							}

							// Add Flash AssetMap File
							if (reportProperties.FlashAssetMapFileName != null && reportProperties.FlashAssetMapFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashDataPath, reportProperties.FlashAssetMapFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashAssetMapFileName, "text/xml");

								// Enumerate Assets From Asset Map XML To Add To Package
								bSuccess = AddAssetsToPackage(package, fileLocation);
							}

							// Add FLASH SWF File
							if (reportProperties.FlashSWFFileName != null && reportProperties.FlashSWFFileName.Length > 0)
							{
								fileLocation = System.IO.Path.Combine(reportProperties.FlashControlPath, reportProperties.FlashSWFFileName);
								bSuccess = AddPartToPackage(package, fileLocation, reportProperties.FlashSWFFileName, "application/flash");
							}
						}
						catch (System.Exception ex)
						{
							if (!_silentMode)
								AddError(currentFile, ex.Message);

							bSuccess = false;
						}
					}
				}
			}
			catch (System.Exception exx)
			{
				if (!_silentMode)
					AddError(currentFile, exx.Message);

				bSuccess = false;
			}
			return bSuccess;
		}

		/// <summary>
		/// Expects a root element named flex_resource whose children are asset entries with path
		/// elements inside. image_path values go through the image decoder; every other element
		/// goes through the general decoder, with a type label only for viewer_swf_path and
		/// font_swf_path. A missing root makes SelectSingleNode return null, which throws into the
		/// outer catch and returns false. Once the map loads, the method returns true even if
		/// single assets were missing; those appear only in the error list.
		/// </summary>
		private bool AddAssetsToPackage(System.IO.Packaging.Package package, string assetMapPath)
		{
			// This function parses an asset map element and attempts to add all the referenced asset
			// media to the package.
			bool bSuccess = true;
			try
			{
				string contentType = string.Empty;
				System.Xml.XmlDocument assetMap = new System.Xml.XmlDocument();
				assetMap.Load(assetMapPath);

				System.Xml.XmlNodeList assetList = assetMap.SelectSingleNode("/flex_resource").ChildNodes;
				for (int i = 0; (i < assetList.Count) && !(CancelEvent.WaitOne(0, false)); i++)
				{
					try
					{
						System.Xml.XmlNodeList assetMapElements = assetList[i].ChildNodes;
						for (int j = 0; j < assetMapElements.Count; j++)
						{
							try
							{
								string fullAssetPath = string.Empty;
								string assetType = string.Empty;
								if (assetMapElements[j].Name == "image_path")
								{
									assetType = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ASSET_TYPE_IMAGE");

									// Decode any special characters, e.g. "%20" means space, take AssetMap paths into account
									fullAssetPath = BelraBex.Utils.AssetMapImagePathDecode(assetMapElements[j].InnerText);
								}
								else
								{
									if (assetMapElements[j].Name == "viewer_swf_path")
									{
										assetType = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ASSET_TYPE_VIEWER_SWF");
									}
									else if (assetMapElements[j].Name == "font_swf_path")
									{
										assetType = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ASSET_TYPE_FONT_SWF");
									}

									// Decode any special characters, e.g. "%20" means space
									fullAssetPath = BelraBex.Utils.AssetMapPathDecode(assetMapElements[j].InnerText);
								}

								// An empty decoded path falls back to the key attribute. If that
								// attribute is absent, GetNamedItem yields null, reading Value
								// throws and is logged, and the path stays empty, so the existence
								// check below fails and an error with an empty path is recorded.
								if (fullAssetPath.Length == 0)
								{
									try
									{
										// Use Key
										fullAssetPath = assetMapElements[j].Attributes.GetNamedItem("key").Value;
									}
									catch (System.Exception ex)
									{
										BelraBex.Logger.WriteLogEntry("Miscellaneous",
											"Error", "PackageUtility.EVRELORPackage.AddAssetsToPackage", ex.Message);
									}
								}

								// Get the file extension from the source path to pick the content type
								string fileExtension = System.IO.Path.GetExtension(fullAssetPath).ToLower();
								// The extension is lower-cased first: .JPG gives image/jpeg, and
								// any extension not listed, such as .png, gives unknown/unknown.
								if (fileExtension == ".jpeg" || fileExtension == ".jpg")
									contentType = "image/jpeg";
								else if (fileExtension == ".gif")
									contentType = "image/gif";
								else if (fileExtension == ".bmp")
									contentType = "image/bmp";
								else if (fileExtension == ".swf")
									contentType = "application/flash";
								else
									contentType = "unknown/unknown";

								if (System.IO.File.Exists(fullAssetPath))
								{
									bSuccess = AddPartToPackage(package, fullAssetPath, System.IO.Path.GetFileName(fullAssetPath), contentType);
								}
								else
								{
									if (!_silentMode)
									{
										string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_PACKAGE_ERROR_ASSET_PATH_MISSING",
											assetType, fullAssetPath);
										AddError(assetMapPath, sErrorMessage);
									}
								}
							}
							catch { /* Ignore IndexOutOfRangeException I thought possible from Element GetNamedItem calls*/ }
						}
					}
					catch { /* Ignore any exceptions from the maintainance child node enumeration itself */ }
				}
				return true;
			}
			catch (System.Exception ex)
			{
				if (!_silentMode)
				{
					string sErrorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ERROR_ASSET_MAP_PROCESSING", ex.Message);
					AddError(assetMapPath, sErrorMessage);
				}
				return false;
			}
		}

		/// <summary>
		/// Copies one file into the package under zipPath. CreatePartUri turns the relative name
		/// into a part URI, for example report.xlsx becomes /report.xlsx. If that part already
		/// exists, the call returns true without copying, which is how repeated names merge. New
		/// parts use maximum compression, and the source opens for reading while still letting
		/// others read it. Any exception becomes an error naming the source, the package and the
		/// message, and returns false.
		/// </summary>
		private bool AddPartToPackage(System.IO.Packaging.Package package, string filePath, string zipPath, string contentType)
		{
			try
			{
				if (System.IO.File.Exists(filePath) == false)
				{
					if (!_silentMode)
					{
						string errorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_FILE_NOT_FOUND", string.Empty);
						AddError(filePath, errorMessage);
					}
					return false;
				}

				// Destination fileName in the Package
				System.Uri uriResource = System.IO.Packaging.PackUriHelper.CreatePartUri(
					new System.Uri(zipPath, System.UriKind.Relative));

				// If the Part Exists then it is already added nothing more to do
				if (package.PartExists(uriResource))
					return true;

				// Add the file
				System.IO.Packaging.PackagePart partResource = package.CreatePart(uriResource, contentType,
					System.IO.Packaging.CompressionOption.Maximum);

				using (System.IO.FileStream fileToBePackaged = new System.IO.FileStream(filePath, System.IO.FileMode.Open,
					System.IO.FileAccess.Read, System.IO.FileShare.Read))
				{
					CopyStream(fileToBePackaged, partResource.GetStream());
				}
				return true;
			}
			catch (System.Exception ex)
			{
				string errorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_ADDING_TO_PACKAGE", 
					filePath, _destinationFileName, ex.Message);
				
				if (!_silentMode)
					AddError(filePath, errorMessage);

				return false;
			}
		}

		/// <summary>
		/// Copies in 4,096-byte chunks until Read returns 0, so the last chunk may be short: a
		/// 10,000-byte file is written as 4,096, 4,096 and 1,808 bytes. Neither stream is flushed,
		/// closed or rewound here, so callers own both and must pass a source positioned where
		/// copying should start.
		/// </summary>
		private static void CopyStream(System.IO.Stream source, System.IO.Stream target)
		{
			const int bufSize = 0x1000;
			byte[] buf = new byte[bufSize];
			int bytesRead = 0;
			while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
			{
				target.Write(buf, 0, bytesRead);
			}
		}

		#region Extract From Package

		/// <summary>
		/// Unpacks every part of each package into extractPath, which defaults to an Extract folder
		/// beside the first package when empty. A package that fails to open or copy records an
		/// error, leaves bSuccess false, and the loop moves to the next one. A failure before the
		/// loop, such as a null extractPath, or an empty packagePaths with no extractPath, sets
		/// CancelEvent, reports MOZ_EXTRACT_ERROR and returns false.
		/// </summary>
		public bool ExtractFromPackage(string[] packagePaths, string extractPath, bool silentMode, System.Windows.Forms.Form parentForm)
		{
			bool bSuccess = true;
			string sPackagePath = string.Empty;
			string errorMessage = string.Empty;
			int partsEnumerated = 0;

			_parentForm = parentForm;

			try
			{
				if (extractPath.Length == 0)
					extractPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(packagePaths[0]), "Extract");

				// See if we need to create the directory for Extraction
				if (System.IO.Directory.Exists(extractPath) == false)
					System.IO.Directory.CreateDirectory(extractPath);

				// A trailing separator makes the prefix check below exact: with the root
				// C:\out\Extract\, a path inside C:\out\Extract2 does not match.
				string extractRoot = System.IO.Path.GetFullPath(extractPath);
				if (!extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
					extractRoot += System.IO.Path.DirectorySeparatorChar;

				// Cancel is checked before each package, not between the parts of one package.
				for (int i = 0; i < packagePaths.Length && !(CancelEvent.WaitOne(0, false)); i++)
				{
					sPackagePath = packagePaths[i];
					try
					{
						// Extract all the Package Contents from the Package
						using (System.IO.Packaging.Package packageMOZ = System.IO.Packaging.Package.Open(sPackagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
						{
							System.Collections.Generic.IEnumerable<System.IO.Packaging.PackagePart> parts;
							parts = packageMOZ.GetParts();
							foreach (System.IO.Packaging.PackagePart part in parts)
							{
								partsEnumerated++;
								// Part URIs begin with '/', which is trimmed so Combine treats
								// them as relative, and GetFullPath normalizes the result; any
								// part whose resolved path leaves the root is refused below. Parts
								// written by Compress have flat names, so they land directly in
								// the root, the only folder created here.
								string extractFileName = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractRoot,
									part.Uri.ToString().TrimStart(new char[] { '/' })));

								// Only write parts that resolve to a location within the extraction folder
								if (!extractFileName.StartsWith(extractRoot, System.StringComparison.OrdinalIgnoreCase))
								{
									if (!silentMode)
										AddError(sPackagePath, BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT_PART_ERROR",
											sPackagePath, part.Uri.ToString()));

									bSuccess = false;
									continue;
								}

								// Create a File Stream for File Extraction
								using (System.IO.FileStream extractStream = new System.IO.FileStream(
									extractFileName,
									System.IO.FileMode.Create,
									System.IO.FileAccess.Write))
								{
									// FileMode.Create overwrites an existing file, so when two
									// packages share an entry name, the later package's copy is
									// kept.
									CopyStream(part.GetStream(), extractStream);
								}
							}
						}

						if (partsEnumerated == 0)
						{
							// If the parts are not enumerated, FileStream isn't even created unnecessarily for Create 
							// in System.IO.FileMode.Create
							errorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT_NO_PARTS", sPackagePath);
							AddError(sPackagePath, errorMessage);
						}
					}
					catch (System.Exception ex)
					{
						errorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT_PART_ERROR",
							sPackagePath, ex.Message);
						if (!silentMode)
							AddError(sPackagePath, errorMessage);

						bSuccess = false;
					}
				}

				// Update the Main Package Processing Progress
				UpdateProgress(parentForm);
				// Per-package failures are already in the error list; clearing this means
				// CloseDialog receives no final error message after a normal run.
				errorMessage = string.Empty;
				return bSuccess;
			}
			catch (System.Exception ex)
			{
				errorMessage = BelraBex.Utils.GetEVRELOROfficeString("MOZ_EXTRACT_ERROR", ex.Message);
				
				// As in Compress, the box is shown only without a parent form; with one, the
				// message goes to CloseDialog.
				if (!silentMode && parentForm == null)
					System.Windows.Forms.MessageBox.Show(errorMessage,
						BelraBex.Utils.GetEVRELOROfficeString("MOZ_PU_APP_NAME"),
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

				CancelEvent.Set();
				return false;
			}
			finally
			{
				CloseParentForm(parentForm, errorMessage, false);
			}
		}

		#endregion // Extract From Package

		#region Utility Functions

		/// <summary>
		/// Invoke runs the form's UpdateProgress on the thread that owns the form and waits for it
		/// to return, so this can be called from a thread other than the UI thread. A null parent,
		/// or a form that is neither PackageWizard nor PackageForm, gets no update.
		/// </summary>
		private static void UpdateProgress(System.Windows.Forms.Form parentForm)
		{
			SetCallback callBack = null;
			if (parentForm == null)
				return;

			if (parentForm is PackageWizard)
			{
				callBack = new SetCallback(((PackageWizard)parentForm).UpdateProgress);
				parentForm.Invoke(callBack, new object[] {});
			}
			else if (parentForm is PackageForm)
			{
				callBack = new SetCallback(((PackageForm)parentForm).UpdateProgress);
				parentForm.Invoke(callBack, new object[] {});
			}
		}

		/// <summary>
		/// Same dispatch as UpdateProgress, passing the path of the file about to be processed to
		/// UpdateFileProcessMessage.
		/// </summary>
		private static void UpdateFileProgress(System.Windows.Forms.Form parentForm, string filename)
		{
			DelegateSendString callback = null;
			if (parentForm == null)
				return;

			if (parentForm is PackageWizard)
			{
				callback = new DelegateSendString(((PackageWizard)parentForm).UpdateFileProcessMessage);
				parentForm.Invoke(callback, new object[] {filename});
			}
			else if (parentForm is PackageForm)
			{
				callback = new DelegateSendString(((PackageForm)parentForm).UpdateFileProcessMessage);
				parentForm.Invoke(callback, new object[] {filename});
			}
		}

		/// <summary>
		/// Shows the collected errors, if any, and then closes the progress dialog, passing
		/// errorMessage; an empty string means no final error. The error dialog is started with
		/// BeginInvoke and its wait handle is waited on, so CloseDialog is not invoked until
		/// DisplayErrorDialog has returned. The error list is passed as the same ArrayList object,
		/// not as a copy.
		/// </summary>
		private void CloseParentForm(System.Windows.Forms.Form parentForm, string errorMessage, bool isPackaging)
		{
			// Make sure we have a valid Parent Dialog
			if (parentForm == null)
				return;

			// Display the collected errors, if any
			if (_errorArray.Count > 0)
			{
				System.Threading.WaitHandle[] handles = new System.Threading.WaitHandle[1];
				IAsyncResult result = null;
				DelegateDisplayErrors call = null;

				// Display Error Dialog at Wizard/Form Level
				if (parentForm is PackageWizard)
				{
					call = new DelegateDisplayErrors(((PackageWizard)parentForm).DisplayErrorDialog);
					result = parentForm.BeginInvoke(call, new object[] {_destinationFileName, _errorArray});
				}
				else if (parentForm is PackageForm)
				{
					call = new DelegateDisplayErrors(((PackageForm)parentForm).DisplayErrorDialog);
					result = parentForm.BeginInvoke(call, new object[] {_destinationFileName, _errorArray});
				}

				// result stays null for other form types, and then there is nothing to wait for.
				if (result != null)
				{
					handles[0] = result.AsyncWaitHandle;
					System.Threading.WaitHandle.WaitAll(handles);
				}
			}

			// Close Progress Dialogs
			DelegateSendString d = null;
			if (parentForm is PackageWizard)
			{
				d = new DelegateSendString(((PackageWizard)parentForm).CloseDialog);
				parentForm.Invoke(d, new object[] {errorMessage});
			}
			else if (parentForm is PackageForm)
			{
				d = new DelegateSendString(((PackageForm)parentForm).CloseDialog);
				parentForm.Invoke(d, new object[] {errorMessage});
			}
		}

		/// <summary>
		/// Records a file name and message pair in _errorArray. It does not check silent mode
		/// itself, so callers decide that. A failure to add is logged rather than rethrown.
		/// </summary>
		private void AddError(string filename, string errorMsg)
		{
			try
			{
				ErrorMessage error = default(ErrorMessage);
				error.filename = filename;
				error.errorMessage = errorMsg;

				_errorArray.Add(error);
			}
			catch (System.Exception ex)
			{
				BelraBex.Logger.WriteLogEntry("Miscellaneous",
					"Error", "PackageUtility.EVRELORPackage.AddError", ex.Message);
			}
		}

		#endregion

		#region Public accessors

		/// <summary>
		/// Lets a caller Set the event so the loops stop once their current item is finished.
		/// </summary>
		public System.Threading.ManualResetEvent CancelEvent
		{
			get
			{
				return _cancelEvent;
			}
		}

		#endregion
	}
}
