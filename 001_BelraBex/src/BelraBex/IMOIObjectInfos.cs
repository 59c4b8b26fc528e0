/*
 * A mutable list of ObjectInfo entries. Item and Remove address entries by integer index. A
 * further operation runs and displays the objects the list holds.
 */
using System;
using System.Runtime.InteropServices;
using MozartAddIn.EVRELORWebServices;

namespace BelraBex
{
    #region IMOIObjectInfos
    [Guid("4A52EB5E-6A3B-4927-9B53-56A55895752A")]
    public interface IMOIObjectInfos
    {
        void Add(ObjectInfo theObjectInfo);

        void Item(int index, out ObjectInfo objectInfo);

        int Count { get; }

        /// <summary>
        /// prevLocation is an existing ReportingElement. toHistory, noCache and rePrompt are named
        /// like the flags on IMOIObjectInfo's longer execute overloads.
        /// </summary>
        void ExecuteAndDisplayObjects(ReportingElement prevLocation,
                                      EnumPresentAs presentAs, bool toHistory, bool noCache, bool rePrompt);
        void Remove(int index);
    }
    #endregion // IMOIObjectInfos

}
