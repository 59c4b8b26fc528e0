using System.Runtime.InteropServices;
using System.Windows.Forms;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    // ================================================================================
    #region ProjectSource

    [Guid("1F376AAC-4C3D-4d9d-9D1A-D48D0FB149D8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectSource : System.ComponentModel.Component, IMOIProjectSource    // ProjectSource
    {
        #region Private Members

        // Private members
        private string _projectSourceName;
        private string _serverName;
        private EnumMWSAuthMode _authenticationMode;
        private int _portNumber;
        private ConnectedProjectSources _connectedProjectSources;
        private Projects _loadedProjects;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// The constructor:
        /// ProjectSource.
        /// Should only be called by the Kernel class.
        /// </summary>
        internal ProjectSource()
        {
            // Holds one session per distinct set of credentials used against this server;
            // GetProjects appends to it and DisconnectProjects walks it.
            _connectedProjectSources = new ConnectedProjectSources();
            _authenticationMode = EnumMWSAuthMode.MWSStandard;
            // The port starts at the web services default, so GetExtendedServerName adds no
            // ":port" suffix until the port is changed.
            _portNumber = WebServicesHelper.GetDefaultPortNumber();
        }

        #endregion Constructors

        #region Public Interface

        /// <summary>
        /// ProjectSourceName.
        /// READ/WRITE.
        /// </summary>
        public string ProjectSourceName
        {
            get { return _projectSourceName; }
            set { _projectSourceName = value; }
        }

        /// <summary>
        /// ServerName.
        /// READ/WRITE.
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        /// <summary>
        /// AuthenticationMode.
        /// READ/WRITE.
        /// </summary>
        public EnumMWSAuthMode AuthenticationMode
        {
            get { return _authenticationMode; }
            set { _authenticationMode = value; }
        }

        /// <summary>
        /// PortNumber.
        /// READ/WRITE.
        /// </summary>
        internal int PortNumber
        {
            get { return _portNumber; }
            set { _portNumber = value; }
        }

        /// <summary>
        /// ConnectedProjectSources.
        /// READ-ONLY.
        /// </summary>
        internal ConnectedProjectSources ConnectedProjectSources
        {
            get { return _connectedProjectSources; }
        }

        /// <summary>
        /// LoadedProjects.
        /// READ/WRITE.
        /// </summary>
        internal Projects LoadedProjects
        {
            get { return _loadedProjects; }
            set { _loadedProjects = value; }
        }

        /// <summary>
        /// Gets the projects for this project source.
        /// </summary>
        /// <param name="loginID"></param>
        /// <param name="password"></param>
        /// <param name="projects"></param>
        /// <returns></returns>
        public bool GetProjects(string loginID,
                                string password,
                                out Projects projects)
        {
            // Local members
            bool rtnValue;
            ConnectedProjectSource theConnectedPS;

            // Is there a connected project source for these credentials?
            // Or, does a connected project source exist with a missing password?
            theConnectedPS = GetProjects(loginID, password,
                                         _authenticationMode,
                                         (System.Windows.Forms.Form)null);
            // A null result covers both "no session could be found or created" and "the server
            // call failed", so callers can't tell the two apart.
            if (theConnectedPS != null)
            {
                projects = theConnectedPS.Projects;
                rtnValue = true;
            }
            else
            {
                // The out parameter must be assigned on every path, so failure reports null
                // projects instead of an empty collection.
                projects = null;
                rtnValue = false;
            }

            return rtnValue;
        }

        /// <summary>
        /// Gets the project source loaded Projects collection.
        /// </summary>
        /// <param name="dialog"></param>
        /// <returns></returns>
        internal bool GetLoadedProjects(System.Windows.Forms.Form dialog)
        {
            // If necessary, create a Projects object
            if (_loadedProjects == null)
            {
                // A fresh collection is created only when none exists, so a second call reuses the
                // same object for Kernel to fill.
                _loadedProjects = new Projects();
            }

            // Attempt to get the loaded projects
            if (Kernel.GetLoadedProjects(this, dialog))
            {
                // Success
                return true;
            }
            else
            {
                // Failed
                _loadedProjects = null;
                // On failure the field is reset to null rather than left half filled, so the next
                // call starts over with an empty collection.
                return false;
            }
        }

        /// <summary>
        /// Parameterless overload for COM callers, which can't supply a form; Kernel gets a null
        /// dialog.
        /// </summary>
        public bool GetLoadedProjects()
        {
            return GetLoadedProjects(null);
        }

        /// <summary>
        /// Same as GetProjects(loginID, password, out projects), except that the caller picks the
        /// sign-in method instead of using this source's AuthenticationMode.
        /// </summary>
        public bool GetProjectsWithAuthMode(string loginID,
                                            string password,
                                            EnumMWSAuthMode authMode,
                                            out Projects projects)
        {
            // Local members
            bool rtnValue;
            ConnectedProjectSource theConnectedPS;

            // Is there a connected project source for these credentials?
            // Or, does a connected project source exist with a missing password?
            theConnectedPS = GetProjects(loginID, password,
                                         authMode,
                                         (System.Windows.Forms.Form)null);
            if (theConnectedPS != null)
            {
                projects = theConnectedPS.Projects;
                rtnValue = true;
            }
            else
            {
                projects = null;
                rtnValue = false;
            }

            return rtnValue;
        }

        /// <summary>
        /// Disconnects from any projects that this projectSource is connected to.
        /// </summary>
        public void DisconnectProjects()
        {
            // Local members
            ConnectedProjectSource theConnectedProjectSource;

            // Attempt to disconnect from any projects that this projectSource is connected to
            for (int i = 0; i < _connectedProjectSources.Count; i++)
            {
                // Sessions are left in the collection after disconnecting. If Kernel removes one
                // during this loop, the next session shifts into the removed slot and is skipped.
                theConnectedProjectSource = _connectedProjectSources.Item(i);
                Kernel.DisconnectFromProjectSource((ConnectedProjectSource)theConnectedProjectSource);
            }
        }

        #endregion Public Interface

        #region Kernel Interface

        /// <summary>
        /// Returns the session whose projects were fetched, or null on failure. A new session is
        /// added to the collection only after Kernel.GetProjects succeeds, so failed sign-ins leave
        /// nothing behind.
        /// </summary>
        internal ConnectedProjectSource GetProjects(string loginID,
                                                    string password,
                                                    EnumMWSAuthMode authMode,
                                                    System.Windows.Forms.Form dialog)
        {
            // Local members
            ConnectedProjectSource theConnectedPS;
            bool connectedPSExists = false;

            // Does a ConnectedProject source exist with this loginID, password and Auth Mode?
            // Or, does a one exist with an empty password (this can be the case with NT auth mode)?

            theConnectedPS = GetConnectedProjectSource(loginID, password,
                                                       authMode, true);
            // An existing session that holds no projects is treated like a new one, so a
            // successful fetch adds it again and the collection can then hold it twice.
            if (theConnectedPS != null &&
                theConnectedPS.Projects.Count > 0)
            {
                connectedPSExists = true;
            }

            // Attempt to get the projects and update the ConnectedProjectSource object with the projects.
            if (Kernel.GetProjects(theConnectedPS, dialog))
            {
                // Success
                if (!connectedPSExists)
                {
                    // This is a new ConnectedProjectSource object.  Add it to the collection of ConnectedProjectSources.
                    _connectedProjectSources.Add(theConnectedPS);
                }

                // If necessary, update the project source Loaded Projects collection to match this project source
                // Projects collection.
                if (Kernel.ConfigOptions.ShowLoadedProjectsBeforeLogin)
                {
                    // The loaded list and the session share one Projects instance here, so a later
                    // change to either shows in both.
                    _loadedProjects = theConnectedPS.Projects;
                }
            }
            else
            {
                // Failed
                theConnectedPS = null;
            }

            return theConnectedPS;
        }

        /// <summary>
        /// Gets the ConnectedProjectSource object with the specified loginID and password when
        /// using the specified authentication mode.
        /// If createConnectedPS is true then if one doesn't already exist that matches the specified
        /// credentials, creates one.
        /// If one isn't found or created based on the specified credentials then an existing object
        /// with a missing password for the specified loginID is returned.
        /// Returns NULL if no ConnectedProjectSource is found.
        /// </summary>
        internal ConnectedProjectSource GetConnectedProjectSource(string loginID,
                                                                  string password,
                                                                  EnumMWSAuthMode authMode,
                                                                  bool createConnectedPS)
        {
            // Local members
            ConnectedProjectSource rtnVal = null;
            // Only the last session that matches by previous login ID is kept; an exact credential
            // match returns at once and takes precedence.
            ConnectedProjectSource missingPasswordPS = null;
            ConnectedProjectSource connectedPS;
            string currPassword = null;

            // Search for a ConnectedProjectSource that matches credentials
            for (int i = 0; i < _connectedProjectSources.Count; i++)
            {
                connectedPS = _connectedProjectSources.Item(i);
                // A null or empty password is replaced by each session's own stored password, so
                // an empty password matches on login ID and auth mode alone.
                if (password == null ||
                    password.Length == 0)
                {
                    currPassword = connectedPS.Password;
                }
                else
                {
                    currPassword = password;
                }

                if (connectedPS.DoCredentialsMatch(loginID, currPassword, authMode, false))
                {
                    // Credentials match
                    return connectedPS;
                }
                else if (connectedPS.DoCredentialsMatch(loginID, currPassword, authMode, true))
                {
                    missingPasswordPS = connectedPS;
                }
            }

            // Does a ConnectedProjectSource exist with a missing password for the
            // credentials we're looking for?
            if (missingPasswordPS != null)
            {
                return missingPasswordPS;
            }

            // Create a new ConnectedProjectSource object
            if (createConnectedPS)
            {
                // The new session is not added to the collection here; GetProjects adds it only
                // after the server call succeeds.
                rtnVal = new ConnectedProjectSource(this);
                rtnVal.LoginID = loginID;
                rtnVal.Password = password;
                rtnVal.AuthenticationMode = authMode;
            }

            return rtnVal;
        }

        /// <summary>
        /// Returns the server name plus the port number that appends to the server name if
        /// the port number is not the default one.
        /// </summary>
        /// <returns></returns>
        internal string GetExtendedServerName()
        {
            // Local members
            var tempValue = _serverName;

            // Compare the web services URL hostname with the server name to see if they differ in name
            // or the port number.  Either one can make the URL different than the server name, hence
            // the extended server name.
            try
            {
                // Any failure here, such as a malformed URL from Kernel or a null server name,
                // drops into the catch and yields the bare server name.
                var webServicesUrl = new System.Uri(Kernel.GetWebServicesURL());
                var webServicesHostName = webServicesUrl.Host;

                if (_portNumber != WebServicesHelper.GetDefaultPortNumber())
                {
                    // Example: with server "srv" and port 8080 when 8080 is not the default, the
                    // result is "srv:8080".
                    tempValue += ":" + _portNumber;
                }

                // A "localhost" server name is shown with the real host from the web services URL,
                // e.g. "localhost (web01)"; other names are left as they are.
                if (_serverName.ToLower() == "localhost" &&
                    webServicesHostName.ToLower() != "localhost")
                {
                    tempValue += " (" + webServicesHostName + ")";
                }
                return tempValue;
            }
            catch
            {  // Ignore any error and return the server name alone
                return _serverName;
            }
        }

        /// <summary>
        /// Makes a copy
        /// </summary>
        /// <param name="projectSource"></param>
        /// <returns></returns>
        internal bool Copy(ProjectSource projectSource)
        {

            // ProjectSourceName, the sessions and the loaded projects are not copied; only the
            // connection settings are.
            this.ServerName = projectSource.ServerName;
            this.PortNumber = projectSource.PortNumber;
            this.AuthenticationMode = projectSource.AuthenticationMode;

            return true;
        }

        #endregion Kernel Interface
    }
    #endregion ProjectSource
}
