/*
 * Holds the in-memory record of project sources and their logged-in sessions. ProjectSources is a
 * list of ProjectSource objects; each of those owns a ConnectedProjectSources list with one
 * ConnectedProjectSource per set of credentials, and each of those holds its own Projects.
 * FindProject walks that three-level tree. A ConnectedProjectSource keeps its own login, password,
 * auth mode, session properties and projects, but forwards server name, source name and port to
 * its owning ProjectSource. Setting those on one connected source therefore changes them for the
 * owner and for every sibling session.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

// ================================================================================
#region ProjectSources


namespace BelraBex
{
    [Guid("B01A047B-534B-4f09-9CDE-7CAD71145130")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectSources : CollectionBase, IMOIProjectSources
    {
        internal void Add(ProjectSource theProjectSource)
        {
            this.List.Add(theProjectSource);
        }

        internal void Remove(int index)
        {
            // An index outside 0..Count-1 is ignored rather than thrown. With Count 3, indexes 3
            // and -1 do nothing.
            if (index <= (Count - 1) && index >= 0)
                this.List.RemoveAt(index);
        }

        public ProjectSource Item(int index)
        {
            return (ProjectSource)List[index];
        }

        public void Item(int index, out ProjectSource projectSource)
        {
            // Returns the same element as Item(int) through an out parameter. A bad index throws
            // the same exception.
            projectSource = Item(index);
        }

        internal Project FindProject(Project project)
        {
            // Local members
            Project matchingProject = null;
            // Each loop condition checks this flag, so all three loops stop right after the first
            // match.
            bool foundMatch = false;

            // Iterate through all project sources
            for (int projectSourceIndex = 0; projectSourceIndex < Count && !foundMatch; projectSourceIndex++)
            {
                // Check for connected project sources
                if (Item(projectSourceIndex).ConnectedProjectSources != null)
                {
                    // Iterate through all connected project sources
                    for (int connectedPSIndex = 0;
                         connectedPSIndex < Item(projectSourceIndex).ConnectedProjectSources.Count && !foundMatch;
                         connectedPSIndex++)
                    {
                        // Check for loaded projects
                        if (Item(projectSourceIndex).ConnectedProjectSources.Item(connectedPSIndex).Projects != null)
                        {
                            // Iterate through the loaded projects
                            for (int projectIndex = 0;
                                 projectIndex <
                                 Item(projectSourceIndex).ConnectedProjectSources.Item(connectedPSIndex).Projects.Count &&
                                 !foundMatch;
                                 projectIndex++)
                            {
                                // Check for a project match
                                matchingProject = Item(projectSourceIndex).ConnectedProjectSources.Item(connectedPSIndex).Projects.Item(projectIndex);
                                if (matchingProject.ObjectName == project.ObjectName)
                                {
                                    // Two projects with the same ObjectName on different servers
                                    // are not a match. The server name is read through each
                                    // project's own ProjectSource.
                                    if (matchingProject.ProjectSource.ServerName == project.ProjectSource.ServerName)
                                    {
                                        foundMatch = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Was a match found
            if (foundMatch == false)
            {
                // matchingProject still holds the last project examined when nothing matched. This
                // reset keeps that project from being returned as a false hit.
                matchingProject = null;
            }

            // Return
            return matchingProject;
        }
    }
    #endregion ProjectSources



    /// <summary>
    /// Credentials and loaded projects for one login against a ProjectSource. Connection settings
    /// are shared with that owner through the forwarding properties below.
    /// </summary>
    internal class ConnectedProjectSource
    {
        // Private members
        private EnumMWSAuthMode _authenticationMode;
        private MWSProjectSessionProperty[] _sessionProperties;
        private string _loginID;
        private string _password;
        private ProjectSource _projectSource;
        private Projects _projects;

        internal ConnectedProjectSource(ProjectSource projectSource)
        {
            _projectSource = projectSource;
            // Starts with an empty collection rather than null, so callers can read Projects.Count
            // before any projects are fetched.
            _projects = new Projects();
            _authenticationMode = EnumMWSAuthMode.MWSStandard;
        }

        public ProjectSource ProjectSource
        {
            get { return _projectSource; }
        }
        public string ProjectSourceName
        {
            get { return _projectSource.ProjectSourceName; }
            set { _projectSource.ProjectSourceName = value; }
        }
        public string ServerName
        {
            get { return _projectSource.ServerName; }
            // Writes through to the owning ProjectSource, so every ConnectedProjectSource of that
            // owner sees the new value.
            set { _projectSource.ServerName = value; }
        }
        public EnumMWSAuthMode AuthenticationMode
        {
            get { return _authenticationMode; }
            set { _authenticationMode = value; }
        }
        internal string LoginID
        {
            get { return _loginID; }
            set { _loginID = value; }
        }
        internal string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        internal int PortNumber
        {
            get { return _projectSource.PortNumber; }
            set { _projectSource.PortNumber = value; }
        }
        internal Projects Projects
        {
            get { return _projects; }
            set { _projects = value; }
        }
        internal MWSProjectSessionProperty[] SessionProperties
        {
            get { return _sessionProperties; }
            set { _sessionProperties = value; }
        }
        internal string PrevLoginID
        {
            get { return _prevLoginID; }
            set { _prevLoginID = value; }
        }

        /// <summary>
        /// Only read when DoCredentialsMatch is called with checkPrevious true. Copy clears it, and
        /// while it stays null that kind of match always fails.
        /// </summary>
        private string _prevLoginID;

        // Indicates if the specified loginID, password and auth mode match the ones in this object.
        // Password can be empty string, but not NULL
        internal bool DoCredentialsMatch(string loginID,
                                        string password,
                                        EnumMWSAuthMode authMode,
                                        bool checkPrevious)
        {
            // Local members
            int result;

            // Check auth mode
            if (authMode != _authenticationMode)
            {
                // A different auth mode never matches, even when the login and password are the
                // same.
                return false;
            }

            // Check login ID.  Must do a case insensitive compare.
            if (checkPrevious)
            {
                if (_prevLoginID == null)
                {
                    return false;
                }

                // A case-insensitive compare, so "Admin" matches "admin".
                // ProjectSource.GetConnectedProjectSource tries the current login first and uses
                // this previous-login match only as a fallback.
                result = string.Compare(_prevLoginID, loginID, true);
                if (result != 0)
                {
                    return false;
                }
            }
            else
            {
                result = string.Compare(_loginID, loginID, true);
                if (result != 0)
                {
                    return false;
                }
            }

            // Check Passwords
            if (password == null)
            {
                // Null is treated as the empty string, so the empty-password checks below cover
                // both.
                password = string.Empty;
            }

            if (_authenticationMode == EnumMWSAuthMode.MWSNTCredential ||
                _authenticationMode == EnumMWSAuthMode.MWSIntegrated)
            {
                // If current NT Login ID then no password needed
                if (Utils.IsCurrentNTLoginID(loginID) && (password.Length == 0))
                {
                    // In NT or integrated mode, the current Windows login with an empty password
                    // matches. This happens before any password compare, whatever _password holds.
                    return true;
                }
            }
            // A previous-login match skips the password check. Example: prevLoginID "bob", stored
            // password "x", call with "bob" and "y" gives true when checkPrevious is set.
            if (!checkPrevious && password != _password)
            {
                return false;
            }

            // Everything matches
            return true;
        }

        /// <param name="projectSource"></param>
        /// <returns></returns>
        internal bool Copy(ConnectedProjectSource projectSource)
        {
            this.ProjectSourceName = projectSource.ProjectSourceName;
            this.ServerName = projectSource.ServerName;
            this.LoginID = projectSource.LoginID;
            // Clearing the previous login means the copy can only be found by its current LoginID.
            this.PrevLoginID = null;
            this.Password = projectSource.Password;
            // Name, server and port are set through forwarding properties. They land on this
            // object's owning ProjectSource, not on a field of this object.
            this.PortNumber = projectSource.PortNumber;
            this.AuthenticationMode = projectSource.AuthenticationMode;
            this.SessionProperties = projectSource.SessionProperties;
            // The array and Projects collection are assigned by reference, not duplicated. Both
            // objects then share them, and a change through either is seen by both.
            this.Projects = projectSource.Projects;

            return true;
        }
    }



    // ================================================================================
    #region ConnectedProjectSources

    internal class ConnectedProjectSources : CollectionBase
    {
        internal void Add(ConnectedProjectSource theConnectedProjectSource)
        {
            this.List.Add(theConnectedProjectSource);
        }

        /// <summary>
        /// Out-of-range indexes are ignored, just as in ProjectSources.Remove.
        /// </summary>
        internal void Remove(int index)
        {
            // Check to see if there is a value at the passed index.
            if (index <= Count - 1 && index >= 0)
                this.List.RemoveAt(index);
        }


        internal void Remove(ConnectedProjectSource theConnectedProjectSource)
        {
            try
            {
                this.List.Remove(theConnectedProjectSource);
            }
            catch (Exception e)
            {
                // Any exception raised by the removal is logged and swallowed, so the caller sees
                // no failure.
                Logger.WriteLogEntry("Miscellaneous",
                    "Error",
                    "BelraBex.ConnectedProjectSource.ProjectSource.Remove",
                    e.Message);
            }
        }

        public ConnectedProjectSource Item(int index)
        {
            // Throws for an index outside 0..Count-1, and the cast assumes only
            // ConnectedProjectSource objects were added through Add.
            return (ConnectedProjectSource)List[index];
        }

    }
    #endregion



}
