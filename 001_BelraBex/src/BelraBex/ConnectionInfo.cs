using System;

namespace BelraBex
{
	/// <summary>
	/// One saved connection to a CallaVia Server: the Project Source it reaches, the login used and
	/// the Project last opened there. ConnectionInfos keeps them in the settings file.
	/// </summary>
	internal class ConnectionInfo
	{
		#region Properties
		/// <summary>Gets or sets the connection's unique id (a GUID string).</summary>
		internal string ConnectionID { get; set; } = string.Empty;
		/// <summary>Gets or sets the Project Source name.</summary>
		internal string ProjectSourceName { get; set; } = string.Empty;
		/// <summary>Gets or sets the server name.</summary>
		internal string ServerName { get; set; } = string.Empty;
		/// <summary>Gets or sets the server port number.</summary>
		internal int PortNumber { get; set; }
		/// <summary>Gets or sets the authentication mode.</summary>
		internal MozartAddIn.EVRELORWebServices.EnumMWSAuthMode AuthenticationMode { get; set; }
		/// <summary>Gets or sets the login.</summary>
		internal string Login { get; set; } = string.Empty;
		/// <summary>Gets or sets the password (kept in the settings file only while saving passwords is on).</summary>
		internal string Password { get; set; } = string.Empty;
		/// <summary>Gets or sets the name of the Project last connected to.</summary>
		internal string ProjectName { get; set; } = string.Empty;
		/// <summary>Gets or sets the id of the Project last connected to.</summary>
		internal string ProjectID { get; set; } = string.Empty;
		#endregion

		#region Internal methods
		/// <summary>
		/// Gets whether this connection reaches the given Project Source: the same name and server
		/// (both case insensitive), port and authentication mode.
		/// </summary>
		internal bool EqualsToProjectSource(ProjectSource projectSource)
		{
			return String.Compare(ProjectSourceName, projectSource.ProjectSourceName, true) == 0 &&
				String.Compare(ServerName, projectSource.ServerName, true) == 0 &&
				PortNumber == projectSource.PortNumber &&
				AuthenticationMode == projectSource.AuthenticationMode;
		}
		#endregion
	}
}
