/*
 * A collection of Folder objects, read by index through Item's out parameter, with Count giving
 * its size.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIFolders
    [Guid("31E3F838-B766-43e4-A82D-A08676941EC2")]
    public interface IMOIFolders
    {
        void Item(int index, out Folder folder);
        int Count { get; }
    }
    #endregion // IMOIFolders
}
