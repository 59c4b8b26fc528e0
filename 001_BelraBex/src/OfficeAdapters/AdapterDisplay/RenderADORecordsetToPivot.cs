using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using BelraBex;
using BelraBex.DataHelpers;

namespace OfficeAdapters.AdapterDisplay
{
	internal class RenderADORecordsetToPivot : RenderCSVADOToPivot
	{

		internal RenderADORecordsetToPivot()
			: base()
		{ }

		// Create an ADO RecordSet used to create the Pivot Table
		protected override bool CreateRecordSet()
		{
			// Every failure is logged and reported as false, so callers never see the exception.
			try
			{
				// Create the Source CSV
				if( !CreateSourceFile() )
				{
					return false;
				}

				// Define the columns for the Source CSV
				if( !DefineFieldsFromXML() )
				{
					return false;
				}

				// Open our table using ADO
				_adoRS = new ADODB.Recordset();
				// The copied result file is opened as a persisted recordset (adCmdFile) with a
				// static, read-only cursor.
				_adoRS.Open(_fullSourceFilePath, Type.Missing,
					ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly,
					(int)ADODB.CommandTypeEnum.adCmdFile);

				// Set that we've opened it
				_recordSetOpen = true;
			}
			catch( Exception ex )
			{
				Logger.WriteLogEntry( "Display", "Error", "OfficeAdapters.AdapterDisplay.RenderADORecordsetToPivot.CreateRecordSet", _instance.Guid,
					"Failed to create RecordSet for PivotTable:  " + ex.ToString() );
				return false;
			}

			return true;
		}

		// Creates the CSV file on the appropriate directory used to create ADO recordset to pivot
		protected override bool CreateSourceFile()
		{
			// Create our table name
			_tableName = "PivotADO_" + DateTime.Now.ToString( "MMddyy_HHmmss" );
			// The table name is seconds-based, so two calls within the same second produce the
			// same path.
			_sourceFileName = Utils.ValidWindowsFileName( _tableName + ".xml" );
			// The folder is named by the same timestamp, which keeps each run's copy in its own
			// directory under the user's temp path.
			_directoryName = Path.Combine( Path.GetTempPath(), DateTime.Now.ToString( "MMddyy_HHmmss" ) );

			_fullSourceFilePath = Path.Combine( _directoryName, _sourceFileName );

			try
			{
				// Create our temporary directory
				if( !Directory.Exists( _directoryName ) )
				{
					Directory.CreateDirectory( _directoryName );
				}

				// Copy our file over to our source file
				File.Copy( _instance.ResultXMLFile, _fullSourceFilePath );
				return true;
			}
			catch( Exception ex )
			{
				Utils.DisplayEVRELOROfficeError(
					Utils.GetEVRELOROfficeString( 
						"MOZ_ERROR_XML_FILE_DIR_CREATE", 
						"OfficeAdapters.AdapterDisplay.RenderADORecordsetToPivot.CreateSourceFile",
						string.Format("Error copying PivotTable source file from '{0}' to '{1}': {2}", _instance.ResultXMLFile, _fullSourceFilePath, ex.Message ) ) );
				return false;
			}

		}
	}
}
