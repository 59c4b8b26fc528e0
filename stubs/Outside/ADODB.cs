// Stand-in for Microsoft ActiveX Data Objects (ADODB): a connection and a recordset opened over
// comma-separated text files, the only sources the add-in opens (a pivot table's CSV data).
using System;

namespace ADODB
{
	public enum CursorTypeEnum
	{
		adOpenUnspecified = -1,
		adOpenForwardOnly = 0,
		adOpenKeyset = 1,
		adOpenDynamic = 2,
		adOpenStatic = 3
	}

	public enum LockTypeEnum
	{
		adLockUnspecified = -1,
		adLockReadOnly = 1,
		adLockPessimistic = 2,
		adLockOptimistic = 3,
		adLockBatchOptimistic = 4
	}

	public enum CursorLocationEnum
	{
		adUseNone = 1,
		adUseServer = 2,
		adUseClient = 3
	}

	public enum CommandTypeEnum
	{
		adCmdUnspecified = -1,
		adCmdText = 1,
		adCmdTable = 2,
		adCmdStoredProc = 4,
		adCmdUnknown = 8,
		adCmdFile = 256
	}

	public enum DataTypeEnum
	{
		adDouble = 5,
		adDate = 7,
		adVarWChar = 202
	}

	public class Connection
	{
		public string ConnectionString { get; private set; }

		public bool IsOpen { get; private set; }

		/// <summary>
		/// Records the connection string and marks the connection open without reaching any data
		/// provider, and the user, password and options are ignored. Real ADO connects through the
		/// provider the string names and fails when it cannot.
		/// </summary>
		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			this.ConnectionString = ConnectionString;
			IsOpen = true;
		}

		public void Close()
		{
			IsOpen = false;
		}
	}

	public class Recordset
	{
		public CursorLocationEnum CursorLocation { get; set; } = CursorLocationEnum.adUseServer;

		public object Source { get; private set; }

		public object ActiveConnection { get; private set; }

		public bool IsOpen { get; private set; }

		/// <summary>
		/// Stores the source and connection and marks the recordset open, but reads no rows, so
		/// there are no fields or records. The cursor type, lock type and options are ignored,
		/// while real ADO runs the source and fetches its rows.
		/// </summary>
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			this.Source = Source;
			this.ActiveConnection = ActiveConnection;
			IsOpen = true;
		}

		public void Close()
		{
			IsOpen = false;
		}
	}
}
