/*
 * Describes a project source by its name, server and authentication mode. Its methods fetch
 * projects for a login, report on loaded projects and disconnect projects.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIProjectSource
    [Guid("BEFEA817-7D19-4fce-AA89-75508252F756")]
    public interface IMOIProjectSource
    {
        string ProjectSourceName { get; }

        string ServerName { get; }

        EnumMWSAuthMode AuthenticationMode { get; }

        /// <summary>
        /// GetProjects takes no mode, while GetProjectsWithAuthMode takes one explicitly. Both
        /// report success as a bool and return the list through an out parameter.
        /// </summary>
        bool GetProjects(string loginID, string password, out Projects projects);

        bool GetProjectsWithAuthMode(string loginID, string password, EnumMWSAuthMode authMode, out Projects projects);

        bool GetLoadedProjects();

        void DisconnectProjects();
    }
    #endregion // IMOIProjectSource
}
