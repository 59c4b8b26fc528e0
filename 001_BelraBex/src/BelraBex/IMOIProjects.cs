/*
 * A collection of Project objects, read by index through Item's out parameter, with Count giving
 * its size.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIProjects
    [Guid("592A53E0-7D62-4da8-8F5A-EC693A356F39")]
    public interface IMOIProjects
    {
        void Item(int index, out Project project);
        int Count { get; }
    }
    #endregion // IMOIProjects
}
