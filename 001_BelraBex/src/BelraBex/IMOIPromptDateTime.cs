/*
 * Represents a date-time prompt. Flags choose a static date or time, given as a date string and
 * hour and minute values. Otherwise a dynamic value is built from DynamicDateType plus offsets
 * from hours to years and day, week and month selectors. ShowTime alone is read-only, and every
 * other member is settable.
 */
using System;
using System.Runtime.InteropServices;

namespace BelraBex
{
    #region IMOIPromptDateTime
    [Guid("F6B48CD4-2E61-4972-A355-F87024BD2206")]
    public interface IMOIPromptDateTime
    {
        bool ShowTime { get; }
        bool IsDynamicHour { get; set; }
        bool IsDynamicMinute { get; set; }
        bool IsStaticTime { get; set; }
        /// <summary>
        /// StaticHour is a plain Int32, with AM or PM held separately in IsHourPM.
        /// </summary>
        Int32 StaticHour { get; set; }
        bool IsHourPM { get; set; }
        Int32 StaticMinute { get; set; }
        bool IsStaticDate { get; set; }
        string StaticDate { get; set; }
        EnumDynamicDateType DynamicDateType { get; set; }
        /// <summary>
        /// Each Additional offset is an independent Int32 for one unit, so a negative value is
        /// representable and the contract sets no range.
        /// </summary>
        Int32 AdditionalHours { get; set; }
        Int32 AdditionalMinutes { get; set; }
        Int32 AdditionalSeconds { get; set; }
        Int32 AdditionalDays { get; set; }
        Int32 AdditionalWeeks { get; set; }
        Int32 AdditionalMonths { get; set; }
        Int32 AdditionalYears { get; set; }
        Int32 DayOfWeek { get; set; }
        Int32 MonthOfYear { get; set; }
        Int32 SpecificDayOfMonth { get; set; }
        Int32 WeekNumber { get; set; }
    }
    #endregion // IMOIPromptDateTime
}
