/*
 * An ordered list of EnumMWSObjectType values shaped like IMOIObjectSubtypes. It offers Add,
 * Remove by index, Count, and an Item that returns the value directly.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIObjectTypes
    [Guid("0367394A-FAE8-47ad-9B31-3CD5CB255DD3")]
    public interface IMOIObjectTypes
    {
        void Add(EnumMWSObjectType objectType);

        void Remove(int index);

        EnumMWSObjectType Item(int index);

        int Count { get; }
    }
    #endregion // IMOIObjectTypes
}
