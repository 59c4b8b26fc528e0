/*
 * Represents one folder. It carries the same descriptive properties declared on IMOIObjectInfo,
 * plus a folder ID and a folder name. Its contents can be read through a Contents property or
 * through GetContents, and both yield ObjectInfos.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIFolder
    [Guid("371757B4-C0F0-4dc0-88F4-9580D2EF2B6E")]
    public interface IMOIFolder
    {
        string Access { get; }
        string CreationTime { get; }
        string Description { get; }
        bool IsHidden { get; }
        string ModificationTime { get; }
        string ObjectID { get; }
        string ObjectName { get; }
        string Owner { get; }
        string Path { get; }
        EnumMWSObjectType Type { get; }
        EnumMWSObjSubType SubType { get; }

        string FolderID { get; }
        string FolderName { get; }

        ObjectInfos Contents { get; }
        void GetContents(out ObjectInfos objects);
        /// <summary>
        /// Both Initialize overloads take the owning Project and a folder path, and the second also
        /// takes a folder ID.
        /// </summary>
        void Initialize(Project project, string folderPath);
        void Initialize(Project project, string folderPath, string folderID);
    }
    #endregion // IMOIFolder
}
