using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace BelraBex
{
	/// <summary>
	/// Represents the list of connections to a CallaVia Server. Each connection
	/// is identified by the Project Source name and login.
	/// </summary>
	internal class ConnectionInfos : CollectionBase
	{
		/// <summary>
		/// These names are both read by LoadFromFile and written by SaveToFile, so renaming one
		/// leaves connections already saved under the old name unreadable.
		/// </summary>
		internal struct ConnectionAttributeNames
		{
			public const string CONNECTION_ID = "id";
			public const string PROJECTSOURCE_NAME = "prjsrc";
			public const string SERVER_NAME = "server";
			public const string SERVER_PORTNUMBER = "port";
			public const string AUTHENTICATION_MODE = "authmode";
			public const string LOGIN_ID = "login";
			public const string LOGIN_PASSWORD = "pwd";
			public const string PROJECT_NAME = "prj";
			public const string PROJECT_ID = "prjID";
		}

		public const string CONFIG_FILE_XML_NODE_CONNECTIONS = "connections";
		public const string CONFIG_FILE_XML_NODE_CONNECTION = "connection";
		
		#region Internal methods
		internal void Add(ConnectionInfo theConnectionInfo)
		{
			List.Add(theConnectionInfo);
		}

		/// <summary>
		/// An out-of-range index returns null instead of throwing, because the catch swallows every
		/// exception.
		/// </summary>
		internal ConnectionInfo Item(int index)
		{
			try
			{ 
				return (ConnectionInfo) List[index]; 
			}
			catch
			{ 
			}
			
			return null;
		}

		/// <summary>
		/// Finds the saved connection of a Project Source, whatever its login.
		/// </summary>
		internal ConnectionInfo FindConnection(ProjectSource projectSource)
		{
			return FindConnection(projectSource, null);
		}

		internal ConnectionInfo FindConnection(ProjectSource projectSource, string loginID)
		{
			// A connection matches on Project Source name, server name, port and authentication
			// mode; a null loginID accepts any login.
			return FindConnection(projectSource.ProjectSourceName, projectSource.ServerName, projectSource.PortNumber, projectSource.AuthenticationMode, loginID);
		}

		/// <summary>
		/// Finds the connection info in the collection. The Project Source name is case insensitive.
		/// </summary>
		internal ConnectionInfo FindConnection(string psName, string svrName, int portNumber, MozartAddIn.EVRELORWebServices.EnumMWSAuthMode authMode, string loginID)
		{
			ConnectionInfo aConnectionInfo = null;
			bool found = false;

			// The scan stops at the first match, so when entries are duplicated the earliest one
			// in list order wins.
			for (int index = 0; index < this.Count && !found; index++)
			{
				aConnectionInfo = this.Item(index);
				// Names are compared case-insensitively; the port and the authentication mode must
				// be equal exactly.
				if (String.Compare(aConnectionInfo.ProjectSourceName, psName, true) == 0 && String.Compare(aConnectionInfo.ServerName, svrName, true) == 0 && aConnectionInfo.PortNumber == portNumber && aConnectionInfo.AuthenticationMode == authMode)
				{
					if (loginID == null)
						found = true;
					else
						found = String.Compare(aConnectionInfo.Login, loginID, true) == 0;
				}
			}

			// aConnectionInfo still holds the last entry examined when nothing matched, so the
			// found flag decides the result.
			if (found)
				return aConnectionInfo;
			else	// set to null when aConnectionInfo is not found
				return null;
		}


		/// <summary>
		/// Finds the connection info in the collection based on its guid
		/// </summary>
		internal ConnectionInfo FindConnection(string connectionID)
		{
			ConnectionInfo aConnectionInfo = null;
			bool found = false;

			for (int index = 0; index < this.Count && !found; index++)
			{
				aConnectionInfo = this.Item(index);
				// Both IDs are lowercased, so a guid saved in either case still matches.
				if (aConnectionInfo.ConnectionID.ToLower() == connectionID.ToLower())
				{
					found = true;
					break;
				}
			}

			// Without this reset the last entry examined would be returned when no ID matched.
			if (!found) // set to null when aConnectionInfo is not found
				aConnectionInfo = null;

			return aConnectionInfo;
		}



		/// <summary>
		/// Retrieves the connection list from the configuration file
		/// </summary>
		internal void LoadFromFile()
		{
			string configFilePath = Utils.GetConfigFilePath();

			// A missing config file leaves the collection unchanged and logs nothing.
			if (!System.IO.File.Exists(configFilePath))
			{
				return;
			}

			// load it from the file
			LoadFromFile(configFilePath);
		}

		/// <summary>
		/// Retrieves the connection list from the specified configuration file
		/// </summary>
		/// <param name="path"></param>
		internal void LoadFromFile(string path)
		{
			XmlDocument theConfigFileXMLDoc = null;
			XmlNodeList connectionNodes = null;

			// load the config file as XML
			try
			{
				theConfigFileXMLDoc = new XmlDocument();			
				theConfigFileXMLDoc.Load(path);
				// The path is absolute, so the document root must be the configuration element.
				connectionNodes = theConfigFileXMLDoc.DocumentElement.SelectNodes("/configuration/connections/connection");

			}
			catch (System.Exception ex)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConnectionInfos.LoadFromFile", ex.Message);
				connectionNodes = null;
			}

			// A file that cannot be loaded is only logged; the entries already in the collection
			// stay as they were.
			if (connectionNodes == null)
			{
				return;
			}
		

			// enumerate each node, and save it into a connection info object
			for (int index = 0; index < connectionNodes.Count; index++)
			{
				ConnectionInfo aConnectionInfo = new ConnectionInfo();
					
				// A missing attribute throws at the first field that needs it; the fields after it
				// keep their defaults.
				try
				{
					aConnectionInfo.ConnectionID = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.CONNECTION_ID).Value;
					aConnectionInfo.ProjectSourceName = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.PROJECTSOURCE_NAME).Value;
					aConnectionInfo.ServerName = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.SERVER_NAME).Value;
					aConnectionInfo.PortNumber = int.Parse(connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.SERVER_PORTNUMBER).Value);
					aConnectionInfo.AuthenticationMode = (MozartAddIn.EVRELORWebServices.EnumMWSAuthMode) int.Parse(connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.AUTHENTICATION_MODE).Value);
					aConnectionInfo.Login = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.LOGIN_ID).Value;
					string s = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.LOGIN_PASSWORD).Value;
					// An empty value is what SaveToFile writes when passwords are not kept, so it
					// is not decrypted.
					if (s.Length == 0)
						aConnectionInfo.Password = string.Empty;
					else
						aConnectionInfo.Password = PasswordEncryptor.Decrypt(s, aConnectionInfo.ConnectionID);
					aConnectionInfo.ProjectName = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.PROJECT_NAME).Value;
					aConnectionInfo.ProjectID = connectionNodes[index].Attributes.GetNamedItem(ConnectionInfos.ConnectionAttributeNames.PROJECT_ID).Value;
				}
				catch (System.Exception xcp)
				{
					Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConnectionInfo.LoadFromFile", xcp.Message);
				}
				// The entry is added even when reading it failed partway through.
				this.Add(aConnectionInfo);		
			}	
		}


		/// <summary>
		/// Saves the connection list into the configuration file, if that file exists.
		/// </summary>
		internal void SaveToFile()
		{
			string configFilePath = Utils.GetConfigFilePath();

			// This overload never creates the config file; it only rewrites one that already
			// exists.
			if (!File.Exists(configFilePath))
			{
				return;
			}

			SaveToFile(configFilePath,false);
		}
		
		/// <summary>
		/// Saves the connection list into the specified configuration file.
		/// </summary>
		/// <param name="configFilePath"></param>
		/// <param name="overwrite"></param>
		internal void SaveToFile(string configFilePath, bool overwrite)
		{
			XmlNode theXMLNodeConnections = null;
			XmlDocument theConfigFileXMLDoc = null;

			try
			{
				theConfigFileXMLDoc = new XmlDocument();			
				// A file that fails to load stops the save before anything is changed.
				theConfigFileXMLDoc.Load(configFilePath);	// load the config file
				theXMLNodeConnections = theConfigFileXMLDoc.DocumentElement.SelectSingleNode("/configuration/connections");
			}
			catch (System.Exception xcp)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConnectionInfos.SaveToFile", xcp.Message);
				return;
			}

			if (theXMLNodeConnections == null)
			{
				// if the connections node doesn't exist
				theXMLNodeConnections = theConfigFileXMLDoc.CreateElement(ConnectionInfos.CONFIG_FILE_XML_NODE_CONNECTIONS);
				XmlNode theRoot = theConfigFileXMLDoc.DocumentElement.SelectSingleNode("/configuration");
				theRoot.AppendChild(theXMLNodeConnections);
			}
			else
			{
				// if the connections node exists, delete all the child nodes
				theXMLNodeConnections.RemoveAll();
			}

			// save it to the file
			try
			{
				XmlElement newNode = null;
				XmlAttribute newAttr = null;
				ConnectionInfo aConnectionInfo = null;

				for (int index = 0; index < this.Count; index++)
				{
					// save the connection
					aConnectionInfo = this.Item(index);
					
					newNode = theConfigFileXMLDoc.CreateElement(ConnectionInfos.CONFIG_FILE_XML_NODE_CONNECTION);
					
					// save the unique connection id
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.CONNECTION_ID);
					newAttr.Value = aConnectionInfo.ConnectionID;
					newNode.Attributes.Append(newAttr);

					// save the Project Source name
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.PROJECTSOURCE_NAME);
					newAttr.Value = aConnectionInfo.ProjectSourceName;
					newNode.Attributes.Append(newAttr);

					// save the Server name
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.SERVER_NAME);
					newAttr.Value = aConnectionInfo.ServerName;
					newNode.Attributes.Append(newAttr);

					// save the PortNumber
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.SERVER_PORTNUMBER);
					newAttr.Value = aConnectionInfo.PortNumber.ToString();
					newNode.Attributes.Append(newAttr);

					// save the AuthenticationMode
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.AUTHENTICATION_MODE);
					// The mode is stored as its integer value, which LoadFromFile parses back and
					// casts.
					newAttr.Value = ((int) aConnectionInfo.AuthenticationMode).ToString();
					newNode.Attributes.Append(newAttr);

					// save the login name
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.LOGIN_ID);
					newAttr.Value = aConnectionInfo.Login;
					newNode.Attributes.Append(newAttr);

					// save the login password
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.LOGIN_PASSWORD);
					// With the option off, an empty value is written, which reads back as an empty
					// password.
					if (ConfigOptions.SaveLastLoginPassword)
						newAttr.Value = PasswordEncryptor.Encrypt(aConnectionInfo.Password, aConnectionInfo.ConnectionID); 	// encrypt password - using connection id as the key
					else
						newAttr.Value = string.Empty;	
						
					newNode.Attributes.Append(newAttr);

					// save the selected Project name
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.PROJECT_NAME);
					newAttr.Value = aConnectionInfo.ProjectName;
					newNode.Attributes.Append(newAttr);

					// save the selected Project ID
					newAttr = theConfigFileXMLDoc.CreateAttribute(ConnectionInfos.ConnectionAttributeNames.PROJECT_ID);
					newAttr.Value = aConnectionInfo.ProjectID;
					newNode.Attributes.Append(newAttr);

					theXMLNodeConnections.AppendChild(newNode);
				}
			}
			catch (System.Exception xcp)
			{
				// Returning here skips Save, so the file on disk keeps its previous content.
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConnectionInfo.SaveToFile", xcp.Message);
				return;
			}

			try
			{
				theConfigFileXMLDoc.Save(configFilePath); // save it in the Xml file		
			}
			catch (System.Exception xcp)
			{
				Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.ConnectionInfos.SaveToFile", xcp.Message);
			}
		}





		#endregion
	}
}
