/*
 * An ordered list of EnumMWSObjSubType values with Add, Remove by index and Count. Item returns
 * the value directly rather than through an out parameter.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIObjectSubtypes
    [Guid("3FDB4E62-3D01-4651-9EF5-BB20ECC41607")]
    public interface IMOIObjectSubtypes
    {
        void Add(EnumMWSObjSubType objectSubtype);
        void Remove(int index);
        EnumMWSObjSubType Item(int index);
        int Count { get; }
    }
    #endregion // IMOIObjectSubtypes
}
