/*
 * Models one date-and-time prompt answer that is either a fixed calendar date or a date computed
 * from the current moment. The hour and minute can each be fixed or be an offset from now.
 * SetDefaultAnswer loads these settings from the prompt's answer XML, and ResolveDynamicDate turns
 * them into a concrete DateTime. GenerateDynamicDateTimeSummary renders them as localized text.
 * ValidateAnswer checks the result and then calls FormulateAnswerXML, which writes the settings
 * back with the same attributes SetDefaultAnswer reads. Most of these methods dereference the
 * prompt passed through the Prompt setter, so it must be assigned first, and date strings are
 * parsed by assigning them to a throwaway DateTimePicker's Text and reading its Value.
 */
namespace BelraBex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Resources;
    using System.Xml;

    /// <summary>
    /// The fixed Guid and ClassInterfaceType.None register this class with COM under a stable class
    /// id and with no generated class interface. COM callers therefore reach it through the
    /// interfaces it implements, such as IMOIPromptDateTime.
    /// </summary>
    [Guid("02A23843-BCB0-4c67-8B5B-CC1E37BCEEDC"), ClassInterface(ClassInterfaceType.None)]
    public class PromptDateTime : Component, IMOIPromptDateTime
    {
        /// <summary>
        /// Answer text: either the formatted date (and time) that ValidateAnswer builds for a fully
        /// static setting, or the raw text or dr/stv attribute value that SetDefaultAnswer reads.
        /// </summary>
        private string _answer;
        private Prompt _prompt;
        /// <summary>
        /// Set true by SetDefaultAnswer as soon as an answer node exists, even an empty one.
        /// Without it, ValidateAnswer fails a Required prompt and GetAnswerString returns an empty
        /// string.
        /// </summary>
        private bool _hasDefaultAnswer;
        /// <summary>
        /// Assigned only in SetDefaultAnswer, and only ever to true, when the prompt's ShowTime
        /// property has the value -1. It controls whether a time is added to answers, resolved
        /// dates, summaries and the saved XML.
        /// </summary>
        private bool _showTime;
        private bool _displayTime;
        /// <summary>
        /// When set, _additionalHours is added to the resolved time and _staticHour is not used.
        /// _isDynamicMinute pairs with _additionalMinutes and _staticMinute in the same way.
        /// </summary>
        private bool _isDynamicHour;
        private bool _isDynamicMinute;
        /// <summary>
        /// Read together with _isHourPM as a 12-hour value, but it can also hold 13 to 24, because
        /// SetDefaultAnswer loads the 24-hour dh attribute as is and FormulateAnswerXML converts it
        /// in place. The hour calculations treat 24 as hour 0. The PM rule only raises hours below
        /// 12, so 3 PM works whether it is stored as 3 or as 15.
        /// </summary>
        private int _staticHour;
        private bool _isHourPM;
        private int _staticMinute;
        /// <summary>
        /// Starts true and is cleared by SetDefaultAnswer when the stored dyt value carries a
        /// dynamic hour or dynamic minute flag.
        /// </summary>
        private bool _isStaticTime = true;
        /// <summary>
        /// True for a fixed calendar date held in _staticDate. It becomes false once
        /// SetDefaultAnswer finds a tp/dt node, unless that node's dyt value decodes to none of the
        /// dynamic date types.
        /// </summary>
        private bool _isStaticDate = true;
        /// <summary>
        /// Fixed date kept as a culture-formatted short date string; it is parsed again through a
        /// DateTimePicker wherever a DateTime is needed.
        /// </summary>
        private string _staticDate;
        /// <summary>
        /// Chooses how ResolveDynamicDate moves away from today: to a weekday in the same week, to
        /// a day within the month, or to a day within a given month of the year.
        /// </summary>
        private EnumDynamicDateType _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_STATICDATE;
        private int _additionalHours;
        private int _additionalMinutes;
        private int _additionalSeconds;
        private int _additionalDays;
        private int _additionalWeeks;
        private int _additionalMonths;
        private int _additionalYears;
        /// <summary>
        /// 0 to 6, with 0 as Sunday. This is the same numbering as System.DayOfWeek, which
        /// ResolveDynamicDate and AdjustWeek compare it against.
        /// </summary>
        private int _dayOfWeek;
        /// <summary>
        /// A positive value is a day number, which AdjustToSpecificDay clamps to the month's last
        /// day. A negative value counts back from the month's end, where -1 is the last day and -2
        /// the day before it. In month mode, ResolveDynamicDate overwrites a 0 here with -1.
        /// </summary>
        private int _specificDayOfMonth;
        /// <summary>
        /// Which occurrence, 1 to 5, of _dayOfWeek within the month AdjustWeek selects; it is saved
        /// and loaded through the dw attribute.
        /// </summary>
        private int _weekNumber;
        /// <summary>
        /// In year mode this is the target month number. In month mode it is a count of months
        /// added before counting back from a month's end, and the summary shows only a negative
        /// value as a number.
        /// </summary>
        private int _monthOfYear;

        public PromptDateTime()
        {
        }

        internal string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        public bool HasDefaultAnswer
        {
            get { return _hasDefaultAnswer; }
            set { _hasDefaultAnswer = value; }
        }

        public bool ShowTime
        {
            get { return _showTime; }
        }

        public bool DisplayTime
        {
            get { return _displayTime; }
            set { _displayTime = value; }
        }

        public bool IsStaticTime
        {
            get { return _isStaticTime; }
            set { _isStaticTime = value; }
        }

        public bool IsDynamicHour
        {
            get { return _isDynamicHour; }
            set { _isDynamicHour = value; }
        }

        public bool IsDynamicMinute
        {
            get { return _isDynamicMinute; }
            set { _isDynamicMinute = value; }
        }

        public int StaticHour
        {
            get { return _staticHour; }
            set { _staticHour = value; }
        }

        public bool IsHourPM
        {
            get { return _isHourPM; }
            set { _isHourPM = value; }
        }

        public int StaticMinute
        {
            get { return _staticMinute; }
            set { _staticMinute = value; }
        }
        public bool IsStaticDate
        {
            get { return _isStaticDate; }
            set { _isStaticDate = value; }
        }

        public string StaticDate
        {
            get { return _staticDate; }
            set { _staticDate = value; }
        }

        public EnumDynamicDateType DynamicDateType
        {
            get { return _dynamicDateType; }
            set { _dynamicDateType = value; }
        }

        public int AdditionalHours
        {
            get { return _additionalHours; }
            set { _additionalHours = value; }
        }

        public int AdditionalMinutes
        {
            get { return _additionalMinutes; }
            set { _additionalMinutes = value; }
        }

        public int AdditionalSeconds
        {
            get { return _additionalSeconds; }
            set { _additionalSeconds = value; }
        }

        public int AdditionalDays
        {
            get { return _additionalDays; }
            set { _additionalDays = value; }
        }

        public int AdditionalWeeks
        {
            get { return _additionalWeeks; }
            set { _additionalWeeks = value; }
        }

        public int AdditionalMonths
        {
            get { return _additionalMonths; }
            set { _additionalMonths = value; }
        }

        public int AdditionalYears
        {
            get { return _additionalYears; }
            set { _additionalYears = value; }
        }

        public int DayOfWeek
        {
            get { return _dayOfWeek; }
            set { _dayOfWeek = value; }
        }

        public int MonthOfYear
        {
            get { return _monthOfYear; }
            set { _monthOfYear = value; }
        }

        public int SpecificDayOfMonth
        {
            get { return _specificDayOfMonth; }
            set { _specificDayOfMonth = value; }
        }

        public int WeekNumber
        {
            get { return _weekNumber; }
            set { _weekNumber = value; }
        }

        /// <summary>
        /// Write-only link to the prompt, which supplies the XML nodes, Required, Minimum, Maximum
        /// and the dialogs used for errors. It must be set before any method here that reads
        /// _prompt runs.
        /// </summary>
        public Prompt Prompt
        {
            set
            {
                _prompt = value;
            }
        }

        /// <summary>
        /// Returns false for a Required prompt that has no default answer. It also returns false
        /// for a dynamic date outside the prompt's Minimum or Maximum, after showing an error.
        /// Otherwise it writes the answer XML through FormulateAnswerXML and returns true.
        /// </summary>
        public bool ValidateAnswer()
        {
            if (_prompt.Required && !_hasDefaultAnswer)
            {
                return false;
            }
            else
            {
                // A fully static date and time is formatted into _answer here, and a dynamic date
                // goes through the range checks below. A static date with a dynamic hour or minute
                // takes neither branch and goes straight to writing the XML.
                if ((_isStaticDate) && (!_isDynamicHour) && (!_isDynamicMinute))
                {
                    // Any failure in this block, such as an unparsable _staticDate or a minute
                    // outside 0 to 59, is only logged. _answer then keeps its earlier value, and
                    // the method still writes the XML and returns true.
                    try
                    {
                        DateTimePicker dtp = new DateTimePicker();
                        // Assigning Text parses the stored short-date string into dtp.Value; only
                        // its year, month and day are used below.
                        dtp.Text = _staticDate;

                        int hour = _staticHour;
                        // PM adds 12 only to hours below 12, so 12 PM stays at 12. 12 AM or a
                        // stored 24 is taken as hour 0.
                        if (_isHourPM && (_staticHour < 12))
                        {
                            hour += 12;
                        }
                        if ((!_isHourPM && _staticHour == 12) || _staticHour == 24)
                        {
                            hour = 0;
                        }
                        // Example: _staticHour 3 with _isHourPM and _staticMinute 5 gives 15:05 on
                        // the parsed date. When _showTime is false, the time is still built and
                        // range-checked by the constructor, but only the short date goes into
                        // _answer.
                        DateTime staticDateTime = new DateTime(dtp.Value.Year, dtp.Value.Month, dtp.Value.Day, hour, _staticMinute, 0);
                        _answer = staticDateTime.ToShortDateString();
                        if (_showTime)
                        {
                            _answer += " " + staticDateTime.ToLongTimeString();
                        }
                    }
                    catch (Exception exp)
                    {
                        Logger.WriteLogEntry("Miscellaneous", "Error", "BelraBex.PromptDateTimeValidateAnswer", _prompt.ObjectInstance.Guid, "Failed to define answer date: " + exp.Message);
                    }
                }
                else if (!_isStaticDate)
                {
                    //evaluate dynamic date and validate against "Minimum" and "Maximum" date options
                    //if answer is not in specified date range, show an error message
                    DateTime newDate = ResolveDynamicDate();

                    // The minimum and maximum checks compare dates only, not times. If a limit is
                    // empty, or cannot be parsed and the empty catch is reached, that check is
                    // skipped and the answer is allowed.
                    DateTimePicker dtp = new DateTimePicker();
                    //check the min date
                    try
                    {
                        dtp.Text = _prompt.Minimum;
                        if (!string.IsNullOrEmpty(_prompt.Minimum) && newDate.Date < dtp.Value.Date)
                        {
                            // The message is shown before returning false, and FormulateAnswerXML
                            // is not reached, so the answer XML keeps whatever it held before.
                            Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_UNDER_MIN_DATE"));
                            return false;
                        }
                    }
                    catch
                    {
                    }

                    //check the max date
                    try
                    {
                        dtp.Text = _prompt.Maximum;
                        if (!string.IsNullOrEmpty(_prompt.Maximum) && newDate.Date > dtp.Value.Date)
                        {
                            Utils.DisplayEVRELOROfficeError(Utils.GetEVRELOROfficeString("MOZ_PROMPT_OVER_MAX_DATE"));
                            return false;
                        }
                    }
                    catch
                    {
                    }
                }
                // Reached alike by a fully static setting, by a dynamic date inside its limits,
                // and by a static date with a dynamic hour or minute.
                FormulateAnswerXML();
                return true;
            }
        }

        /// <summary>
        /// Builds a DateTime from the settings, starting from DateTime.Now. A static date returns
        /// early with the time applied to it. A dynamic date adds _additionalDays and then
        /// _additionalMonths, moves according to _dynamicDateType, and finally sets the time when
        /// _showTime is true. Without _showTime, the result keeps the current time of day. Any
        /// exception is logged and the value reached so far is returned; for the static-date branch
        /// that value is DateTime.Now, because that branch never assigns newDateTime.
        /// </summary>
        internal DateTime ResolveDynamicDate()
        {
            int dayMod = 0;
            DateTime newDateTime = DateTime.Now;
            try
            {
                if (_isStaticDate)
                {
                    // ValidateAnswer calls this method only for dynamic dates, so this branch
                    // serves other callers, such as GetAnswerString when the date is static.
                    DateTimePicker dtp = new DateTimePicker();
                    // Appending the current long time gives the picked date the current time of
                    // day, so the hour and minute steps below start from now rather than from
                    // midnight.
                    dtp.Text = _staticDate + " " + DateTime.Now.ToLongTimeString();

                    if (_showTime)
                    {
                        if (_isDynamicHour)
                        {
                            // Example: at 14:30 with _additionalHours 2 the result is 16:30 on the
                            // static date. Large offsets can roll into another day.
                            dtp.Value = dtp.Value.AddHours(_additionalHours);
                        }
                        else
                        {
                            // The static hour is applied by adding its difference from the current
                            // hour. A PM hour below 12 is raised by 12, and 12 AM or a stored 24
                            // is taken as hour 0.
                            int hour = _staticHour;
                            if (_isHourPM && (_staticHour < 12))
                            {
                                hour += 12;
                            }
                            if ((!_isHourPM && _staticHour == 12) || _staticHour == 24)
                            {
                                hour = 0;
                            }
                            // Example: at 14:30 with a static 9 AM, toAdd is 9 - 14 = -5, which
                            // gives 09:30 on the same date. The target and current hours both lie
                            // in 0 to 23, so this step never changes the date.
                            int toAdd = hour - dtp.Value.Hour;
                            dtp.Value = dtp.Value.AddHours(toAdd);
                        }

                        // Minutes are applied after hours, so a minute offset that crosses an hour
                        // boundary moves the hour again; 09:50 plus 20 minutes is 10:10.
                        if (_isDynamicMinute)
                        {
                            dtp.Value = dtp.Value.AddMinutes(_additionalMinutes);
                        }
                        else
                        {
                            // The same difference method as for hours: at 09:30 with _staticMinute
                            // 45, 15 minutes are added to reach 09:45. Seconds stay as they were
                            // taken from now.
                            int toAdd = _staticMinute - dtp.Value.Minute;
                            dtp.Value = dtp.Value.AddMinutes(toAdd);
                        }
                    }
                    return dtp.Value;
                }

                // Days are added before months, and AddMonths clamps to the month's last day. So
                // January 30 plus one day and one month gives January 31 and then the end of
                // February, whereas the opposite order would reach March 1.
                newDateTime = newDateTime.AddDays(_additionalDays);
                newDateTime = newDateTime.AddMonths(_additionalMonths);

                //if day of week specified, move to that day within the same week...after number of days and months specified
                if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_WEEK)
                {
                    // System.DayOfWeek counts from Sunday as 0, so the move stays within the
                    // Sunday-to-Saturday week. From a Wednesday (3), _dayOfWeek 1 goes back two
                    // days to Monday, and _dayOfWeek 6 goes forward three days to Saturday.
                    int currDay = (int)newDateTime.DayOfWeek;
                    dayMod = (int)(_dayOfWeek - currDay);
                    newDateTime = newDateTime.AddDays(dayMod);
                }
                else if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_MONTH)
                {
                    // Three cases: a positive day number; an Nth weekday when no day number is
                    // set; otherwise a count back from the end of a month.
                    if (_specificDayOfMonth > 0)
                    {
                        // Example: starting from June 12 with _specificDayOfMonth 5, this moves
                        // back seven days to June 5. No further month is added, so a day that has
                        // already passed stays in this month.
                        newDateTime = AdjustToSpecificDay(newDateTime);
                    }
                    else if ((_weekNumber > 0) && (_specificDayOfMonth == 0))
                    {
                        // An Nth weekday is used only when no day number is set, and AdjustWeek
                        // searches within the month reached after the day and month offsets.
                        newDateTime = AdjustWeek(newDateTime);
                    }
                    else
                    {
                        if (_monthOfYear != 0)
                        {
                            // _monthOfYear is a month offset here, not a month number; -2 moves
                            // two months back before the month's end is found.
                            newDateTime = newDateTime.AddMonths(_monthOfYear);
                        }

                        int month = newDateTime.Month;
                        // Stepping one day at a time until the month number changes lands on the
                        // first day of the following month, keeping the time of day.
                        while (newDateTime.Month == month)
                        {
                            newDateTime = newDateTime.AddDays(1);
                        }
                        if (_specificDayOfMonth == 0)
                        {
                            // A day count of 0 is stored back into the field as -1, so later
                            // summaries, later calls and the saved dd attribute all see -1 rather
                            // than 0.
                            _specificDayOfMonth = -1;
                        }
                        // The day count is negative here, so adding it to the next month's first
                        // day counts back from the end: -1 gives the last day and -3 the
                        // third-to-last. Example: from March 10 with _monthOfYear 0, the loop
                        // reaches April 1, and -1 then gives March 31.
                        newDateTime = newDateTime.AddDays(_specificDayOfMonth);
                    }
                }
                else if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_YEAR)
                {
                    //move to correct month & day
                    int currMonth = newDateTime.Month;
                    // The month is set within the current year by adding the difference. AddMonths
                    // clamps the day, so from the 31st toward a 30-day month the day becomes the
                    // 30th before the day or week adjustment below.
                    int toAdd = _monthOfYear - currMonth;
                    newDateTime = newDateTime.AddMonths(toAdd);

                    // Any non-zero day number goes through AdjustToSpecificDay, while zero means
                    // the Nth weekday of that month.
                    if (_specificDayOfMonth != 0)
                    {
                        newDateTime = AdjustToSpecificDay(newDateTime);
                    }
                    else
                    {
                        newDateTime = AdjustWeek(newDateTime);
                    }
                }

                // The time is set after the date has moved, so hour and minute changes start from
                // the current time of day that was carried through those moves.
                if (_showTime)
                {
                    //add hours and minutes
                    if (_isDynamicHour)
                    {
                        // Example: at 10:20 with _additionalHours -3 the result is 07:20. An
                        // offset that crosses midnight changes the date.
                        newDateTime = newDateTime.AddHours(_additionalHours);
                    }
                    else
                    {
                        // This moves to the static hour by adding the difference from the current
                        // hour, so the date part is kept. A PM hour below 12 is raised by 12, and
                        // a stored 24 is taken as hour 0.
                        int hoursToAdd = _staticHour - newDateTime.Hour;
                        // Example: at 10:20 a static 3 PM gives 3 - 10 = -7, plus 12 makes 5,
                        // ending at 15:20. A static 12 AM gives 12 - 10 = 2, minus 12 makes -10,
                        // ending at hour 0.
                        if (_isHourPM && (_staticHour < 12))
                        {
                            hoursToAdd += 12;
                        }
                        else if (_staticHour == 24)
                        {
                            hoursToAdd -= 24;
                        }
                        if ((_staticHour == 12) && (!_isHourPM))
                        {
                            hoursToAdd -= 12;
                        }
                        newDateTime = newDateTime.AddHours(hoursToAdd);
                    }

                    if (_isDynamicMinute)
                    {
                        newDateTime = newDateTime.AddMinutes(_additionalMinutes);
                    }
                    else
                    {
                        int minsToAdd = _staticMinute - newDateTime.Minute;
                        newDateTime = newDateTime.AddMinutes(minsToAdd);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteLogEntry("Display", "Error", "BelraBex.PromptDateTime.ResolveDynamicDate", _prompt.ObjectInstance.Guid, exp.Message);
            }
            return newDateTime;
        }

        /// <summary>
        /// Moves to _specificDayOfMonth within the month of startingDateTime, keeping the time. If
        /// the day is past the month's end, the first step lands in the next month and the loop
        /// walks back to the month's last day; for example, from April 10 with day 31 it reaches
        /// May 1 and steps back to April 30. An exception returns the input unchanged.
        /// </summary>
        private DateTime AdjustToSpecificDay(DateTime startingDateTime)
        {
            try
            {
                int month = startingDateTime.Month;
                int monthAdjust = _specificDayOfMonth - startingDateTime.Day;
                DateTime newDt = startingDateTime.AddDays(monthAdjust);
                // Walking back one day at a time ends on the month's last day whenever the target
                // day does not exist in that month, such as the 30th in February.
                while (newDt.Month != month)
                {
                    newDt = newDt.AddDays(-1);
                }
                return newDt;
            }
            catch
            {
                return startingDateTime;
            }
        }

        /// <summary>
        /// _weekNumber: which week in the month, _dayOfWeek: which day of week
        /// </summary>
        private DateTime AdjustWeek(DateTime startingDateTime)
        {
            // Finds the _weekNumber-th _dayOfWeek of startingDateTime's month, keeping the time of
            // day; an exception returns the input unchanged.
            try
            {
                //Get to correct month & day of week
                int startMonth = startingDateTime.Month;
                // First moves to the wanted weekday within the same Sunday-based week. It then
                // steps back whole weeks until it leaves the start month, which leaves the last
                // such weekday of the previous month.
                int monthADjust = _dayOfWeek - (int)startingDateTime.DayOfWeek;
                DateTime newDt = startingDateTime.AddDays(monthADjust);
                while (newDt.Month == startMonth)
                {
                    newDt = newDt.AddDays(-7);
                }
                // Adding N weeks to that previous-month weekday gives the Nth one in the start
                // month. Example: from Monday the 20th with _dayOfWeek 1, the loop visits the 13th
                // and the 6th and stops on the Monday before the 6th; _weekNumber 2 then adds 14
                // days to reach the 13th.
                int weekAdj = _weekNumber * 7;
                newDt = newDt.AddDays(weekAdj);
                // If the Nth weekday runs past the end of the month, this steps back one week so
                // the result is the last such weekday, for example a 5th Monday that does not
                // exist. A roll from December into January is also caught.
                if ((newDt.Month > startMonth) || (startMonth == 12 && newDt.Month == 1))
                {
                    newDt = newDt.AddDays(-7);
                }
                return newDt;
            }
            catch
            {
                return startingDateTime;
            }
        }

        /// <summary>
        /// Builds a localized description of the setting from resource strings, followed by a time
        /// part when _showTime is set. With timeOnly true the date part stays empty and only the
        /// time is described. A static date is shown as its short date. A dynamic date combines a
        /// phrase for the day and month offsets with a pattern chosen by _dynamicDateType.
        /// ResolveDynamicDate is not called, so no concrete date appears for dynamic settings.
        /// </summary>
        internal string GenerateDynamicDateTimeSummary(bool timeOnly)
        {
            string dateSummary = string.Empty;
            string timeSummary = string.Empty;
            string whenSummary = string.Empty;

            if (!timeOnly)
            {
                // A static date is shown as the culture short date of the parsed _staticDate, with
                // no offset wording.
                if (_isStaticDate)
                {
                    DateTimePicker dtp = new DateTimePicker();
                    dtp.Text = _staticDate;
                    dateSummary = dtp.Value.ToShortDateString();
                }
                else
                {
                    // The offset phrase picks singular or plural resource keys separately for days
                    // and months and passes plus or minus from each sign. The sign and the
                    // singular test use this object's fields, while the counts shown are read
                    // through _prompt.DateTimePrompt. Example: days -3 and months 1 select the
                    // DAYS_ADJUSTED_MONTH key with minus, the day count from
                    // _prompt.DateTimePrompt, and plus.
                    if ((_additionalDays != 0) && (_additionalMonths != 0))
                    {
                        if ((Math.Abs(_additionalDays) == 1) && (Math.Abs(_additionalMonths) == 1))
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTH", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")));
                        }
                        else if (Math.Abs(_additionalDays) == 1)
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY_ADJUSTED_MONTHS", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalMonths));
                        }
                        else if (Math.Abs(_additionalMonths) == 1)
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTH", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalDays), (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")));
                        }
                        else
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS_ADJUSTED_MONTHS", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalDays), (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalMonths));
                        }
                    }
                    else if (_additionalDays != 0)
                    {
                        if (Math.Abs(_additionalDays) == 1)
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAY", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")));
                        }
                        else
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_DAYS", (_additionalDays > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalDays));
                        }
                    }
                    else if (_additionalMonths != 0)
                    {
                        if (Math.Abs(_additionalMonths) == 1)
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTH", (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")));
                        }
                        else
                        {
                            whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_ADJUSTED_MONTHS", (_additionalMonths > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS")), Math.Abs(_prompt.DateTimePrompt.AdditionalMonths));
                        }
                    }
                    else
                    {
                        // With no day or month offset, the phrase is the current-day string. The
                        // branches below compare whenSummary against that same localized text to
                        // choose their this-week, this-month or this-year wording, so those
                        // variants appear only when both offsets are zero.
                        whenSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY");
                    }

                    if ((_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_TODAY) || (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_BEGINNING))
                    {
                        // Today and beginning types use the offset phrase alone, with no weekday
                        // or day-of-month pattern around it.
                        dateSummary = whenSummary;
                    }
                    else if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_WEEK)
                    {
                        if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                        {
                            // GetDayOfWeekText supplies the weekday name from _dayOfWeek; the
                            // offset phrase follows it in the pattern.
                            dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_WEEK", GetDayOfWeekText(), whenSummary);
                        }
                        else
                        {
                            dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_WEEKLY_DAY_OF_THIS_WEEK", GetDayOfWeekText());
                        }

                    }
                    else if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_MONTH)
                    {
                        // The three month cases mirror ResolveDynamicDate: a day number, an Nth
                        // weekday, or a count back from a month's end.
                        if (_specificDayOfMonth > 0)
                        {
                            if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY", SpecificDayOfMonth.ToString(), whenSummary);
                            }
                            else
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_THIS_MONTH", SpecificDayOfMonth.ToString());
                            }
                        }
                        else if ((_weekNumber > 0) && (_specificDayOfMonth == 0))
                        {
                            //2nd Monday of the month
                            if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                            {
                                // The Nth-weekday text takes the ordinal from GetWeekText and the
                                // day name from GetDayOfWeekText.
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK", GetWeekText(), GetDayOfWeekText(), whenSummary);
                            }
                            else
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_DAY_OF_WEEK_THIS_MONTH", GetWeekText(), GetDayOfWeekText());
                            }
                        }
                        else if ((_specificDayOfMonth <= 0) || (_monthOfYear <= 0))
                        {
                            // Only negative values become counts here, so a positive _monthOfYear
                            // is shown as zero months. Because ResolveDynamicDate turns a day
                            // count of 0 into -1, the same setting reads as zero days before
                            // resolution and one day after it. Example: _specificDayOfMonth -3 and
                            // _monthOfYear -2 give counts 3 and 2 and the DAYS_MONTHS key.
                            int specificDayNumber = 0;
                            int monthNumber = 0;
                            if (_specificDayOfMonth < 0)
                            {
                                specificDayNumber = Math.Abs(_specificDayOfMonth);
                            }
                            if (_monthOfYear < 0)
                            {
                                monthNumber = Math.Abs(_monthOfYear);
                            }
                            // Nine key groups follow, for day counts of 0, 1 or more crossed with
                            // month counts of 0, 1 or more, and each has a this-month variant for
                            // when there is no offset.
                            if (specificDayNumber == 0)
                            {
                                if (monthNumber == 0)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS", whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_NO_MONTHS_THIS_MONTH");
                                    }
                                }
                                else if (monthNumber == 1)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH", whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTH_THIS_MONTH");
                                    }
                                }
                                else
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS", monthNumber, whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_NO_DAYS_MONTHS_THIS_MONTH", monthNumber);
                                    }
                                }
                            }
                            else if (specificDayNumber == 1)
                            {
                                if (monthNumber == 0)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS", whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_NO_MONTHS_THIS_MONTH");
                                    }
                                }
                                else if (monthNumber == 1)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH", whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTH_THIS_MONTH");
                                    }
                                }
                                else
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS", monthNumber, whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAY_MONTHS_THIS_MONTH", monthNumber);
                                    }
                                }
                            }
                            else // > 1
                            {
                                if (monthNumber == 0)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS", specificDayNumber, whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_NO_MONTHS_THIS_MONTH", specificDayNumber);
                                    }
                                }
                                else if (monthNumber == 1)
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH", specificDayNumber, whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTH_THIS_MONTH", specificDayNumber);
                                    }
                                }
                                else
                                {
                                    if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS", specificDayNumber, monthNumber, whenSummary);
                                    }
                                    else
                                    {
                                        dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_MONTHLY_REVERSE_COUNT_DAYS_MONTHS_THIS_MONTH", specificDayNumber, monthNumber);
                                    }
                                }
                            }
                        }
                    }
                    else if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_YEAR)
                    {
                        // Year mode shows the month name with either the day number or the Nth
                        // weekday. GetMonthText falls back to January, and GetWeekText to first,
                        // for values outside their ranges.
                        if (_specificDayOfMonth > 0)
                        {
                            if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE", GetMonthText(), _specificDayOfMonth.ToString(), whenSummary);
                            }
                            else
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_MONTH_DATE_THIS_YEAR", GetMonthText(), _specificDayOfMonth.ToString());
                            }
                        }
                        else
                        {
                            if (whenSummary != Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_CURRENT_DAY"))
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH", GetWeekText(), GetDayOfWeekText(), GetMonthText(), whenSummary);
                            }
                            else
                            {
                                dateSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_VIEWPOINT_YEARLY_DAY_OF_WEEK_MONTH_THIS_YEAR", GetWeekText(), GetDayOfWeekText(), GetMonthText());
                            }
                        }
                    }
                }
            }

            // The time part takes one of three shapes: both hour and minute as offsets, one offset
            // with the other part fixed, or a fixed clock time.
            if (_showTime)
            {
                if (_isDynamicHour)
                {
                    if (_isDynamicMinute)
                    {
                        // The order of the tests matters: both ±1 first, then both zero, then hour
                        // ±1, then minute ±1, then a zero hour, then a zero minute, then the
                        // general case. Example: _additionalHours 1 with _additionalMinutes -15
                        // reaches the hour ±1 branch and passes plus, minus and 15.
                        if (Math.Abs(_additionalHours) == 1 && Math.Abs(_additionalMinutes) == 1)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTE", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"));
                        }
                        else if (_additionalHours == 0 && _additionalMinutes == 0)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_DYNAMIC_NO_MINUTE", _staticMinute);
                        }
                        else if (Math.Abs(_additionalHours) == 1)
                        {
                            if (_additionalMinutes == 0)
                            {
                                timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_NO_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"));
                            }
                            else
                            {
                                timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_DYNAMIC_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalMinutes));
                            }
                        }
                        else if (Math.Abs(_additionalMinutes) == 1)
                        {
                            if (_additionalHours == 0)
                            {
                                timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTE", _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"));
                            }
                            else
                            {
                                timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTE", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalHours), _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"));
                            }
                        }
                        else if (_additionalHours == 0)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOURS_DYNAMIC_MINUTES", _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalMinutes));
                        }
                        else if (_additionalMinutes == 0)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_NO_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalHours));
                        }
                        else
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_DYNAMIC_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalHours), _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalMinutes));
                        }
                    }
                    else
                    {
                        // Here only the hour is an offset, and the fixed _staticMinute is passed
                        // to each key.
                        if (Math.Abs(_additionalHours) == 1)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOUR_STATIC_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), _staticMinute);
                        }
                        else if (_additionalHours == 0)
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_NO_HOUR_STATIC_MINUTES", _staticMinute);
                        }
                        else
                        {
                            timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_DYNAMIC_HOURS_STATIC_MINUTES", _additionalHours > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalHours), _staticMinute);
                        }
                    }
                }
                else if (_isDynamicMinute)
                {
                    // Here only the minute is an offset. The fixed hour is passed as stored,
                    // together with an AM or PM word chosen by _isHourPM.
                    if (Math.Abs(_additionalMinutes) == 1)
                    {
                        timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTE", _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), _staticHour, _isHourPM ? Utils.GetEVRELOROfficeString("MOZ_PM") : Utils.GetEVRELOROfficeString("MOZ_AM"));
                    }
                    else if (_additionalMinutes == 0)
                    {
                        timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_NO_MINUTE", _staticHour, _isHourPM ? Utils.GetEVRELOROfficeString("MOZ_PM") : Utils.GetEVRELOROfficeString("MOZ_AM"));
                    }
                    else
                    {
                        timeSummary = Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_TIME_STATIC_HOURS_DYNAMIC_MINUTES", _additionalMinutes > 0 ? Utils.GetEVRELOROfficeString("MOZ_PLUS") : Utils.GetEVRELOROfficeString("MOZ_MINUS"), Math.Abs(_additionalMinutes), _staticHour, _isHourPM ? Utils.GetEVRELOROfficeString("MOZ_PM") : Utils.GetEVRELOROfficeString("MOZ_AM"));
                    }
                }
                else
                {
                    // A fully fixed time is converted to 24-hour form and formatted with the
                    // culture's short time pattern. The date given to the DateTime constructor
                    // only serves to build a valid value. Example: 12 AM becomes hour 0 and 3 PM
                    // becomes 15.
                    int hour = _staticHour;
                    if (_isHourPM && (_staticHour < 12))
                    {
                        hour += 12;
                    }
                    if (!_isHourPM && _staticHour == 12)
                    {
                        hour = 0;
                    }
                    else if (_staticHour == 24)
                    {
                        hour = 0;
                    }

                    DateTime st = new DateTime(1963, 5, 25, hour, _staticMinute, 0);
                    timeSummary = st.ToShortTimeString();
                }
            }

            // The choice between the two resource keys depends on timeSummary alone, so a
            // time-only call with _showTime false yields the date-only key with an empty date.
            if (timeSummary.Length > 0)
            {
                return Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATETIME_SUMMARY", dateSummary, timeSummary);
            }
            else
            {
                return Utils.GetEVRELOROfficeString("MOZ_DYNAMIC_DATE_SUMMARY", dateSummary);
            }
        }

        /// <summary>
        /// Returns an empty string without a default answer. Otherwise it returns the resolved date
        /// as a culture short date, plus the long time when _showTime is set. Each call resolves
        /// against the current moment, so dynamic answers change over time.
        /// </summary>
        internal string GetAnswerString()
        {
            if (!_hasDefaultAnswer)
            {
                return "";
            }
            DateTime answerDate = ResolveDynamicDate();
            // ToShortDateString and ToLongTimeString follow the current culture, so the text
            // differs between machines with different regional settings.
            string ds = answerDate.ToShortDateString();
            if (_showTime)
            {
                ds += (" " + answerDate.ToLongTimeString());
            }
            return ds;
        }

        /// <summary>
        /// Writes the setting into the prompt's answer node, the pa element with ia="1" under
        /// ./mi/pif, and creates that node when it is missing. A fully static setting is stored as
        /// text: the date, plus the long time when _showTime is set. Anything dynamic is stored as
        /// a tp/dt element whose attributes SetDefaultAnswer reads back. Any exception, including a
        /// missing pif node, is shown through the prompt's parent dialog.
        /// </summary>
        internal void FormulateAnswerXML()
        {
            XmlNode answerNode = null;
            XmlNode pifNode = null;
            try
            {
                // SelectSingleNode returns the first matching pa or null, and null leads to the
                // creation branch below.
                answerNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/pa[@ia=\"1\"]");
                if (answerNode != null)
                {
                    if ((_isStaticDate) && (!_isDynamicHour) && (!_isDynamicMinute))
                    {
                        answerNode.InnerText = _answer;
                    }
                    else
                    {
                        // RemoveAll drops both the children and the attributes, so ia="1" is added
                        // again to keep the node findable by the same XPath on the next call.
                        answerNode.RemoveAll();
                        XmlAttribute att = _prompt.PromptsDocument.CreateAttribute("ia");
                        att.Value = "1";
                        answerNode.Attributes.Append(att);
                    }
                }
                else
                {
                    // The new pa element is parsed in a separate document and then imported,
                    // because a node must belong to PromptsDocument before it can be appended
                    // there.
                    XmlDocument xd = new XmlDocument();
                    pifNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif");
                    string nt = "<pa ia=\"1\"></pa>";
                    xd.LoadXml(nt);
                    XmlNode newNode = _prompt.PromptsDocument.ImportNode(xd.DocumentElement, true);
                    answerNode = pifNode.AppendChild(newNode);
                }

                // dyt is the type value OR-ed with flags. SetDefaultAnswer removes the dynamic
                // hour and dynamic minute flags by subtracting 64 and 128, so those two enum
                // values must stay in step with that code. Today is also marked with the beginning
                // flag, which SetDefaultAnswer maps back to today through its bit test.
                EnumDynamicDateType enumType = _dynamicDateType;

                //might have marked dynamicType as EnumDynamicDateType as flag...
                if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_TODAY)
                {
                    enumType |= EnumDynamicDateType.DYNAMIC_DATE_BEGINNING;
                }

                if (_isDynamicHour)
                {
                    enumType |= EnumDynamicDateType.DYNAMIC_DATE_DYNAMICHOUR;
                }
                if (_isDynamicMinute)
                {
                    enumType |= EnumDynamicDateType.DYNAMIC_DATE_DYNAMICMINUTE;
                }

                // Any dynamic part, whether the date, the hour or the minute, selects the
                // structured form; only a fully static setting is stored as plain text.
                if ((!_isStaticDate) || (_isDynamicHour) || (_isDynamicMinute))
                {
                    XmlNode ttp = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "tp", null);
                    answerNode.AppendChild(ttp);
                    XmlNode dtp = _prompt.PromptsDocument.CreateNode(XmlNodeType.Element, "dt", null);

                    XmlAttribute att = _prompt.PromptsDocument.CreateAttribute("dyt");
                    // dyt holds the combined flags as an integer string, which SetDefaultAnswer
                    // parses with Convert.ToInt32.
                    att.Value = Convert.ToInt32(enumType).ToString();
                    dtp.Attributes.Append(att);

                    //atts for dynamic date
                    if (!_isStaticDate)
                    {
                        // Year and month types store the month number, month offset and week
                        // number in dm, dmo and dw. Other types put the month offset in dm
                        // instead, and SetDefaultAnswer reads dm with the same split.
                        if ((_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_YEAR) || (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_MONTH))
                        {
                            att = _prompt.PromptsDocument.CreateAttribute("dm");
                            att.Value = _monthOfYear.ToString();
                            dtp.Attributes.Append(att);

                            att = _prompt.PromptsDocument.CreateAttribute("dmo");
                            att.Value = _additionalMonths.ToString();
                            dtp.Attributes.Append(att);

                            att = _prompt.PromptsDocument.CreateAttribute("dw");
                            att.Value = _weekNumber.ToString();
                            dtp.Attributes.Append(att);
                        }
                        else
                        {
                            att = _prompt.PromptsDocument.CreateAttribute("dm");
                            att.Value = _additionalMonths.ToString();
                            dtp.Attributes.Append(att);
                        }

                        // Sunday (0) is not written. On reload, a missing dow leaves _dayOfWeek at
                        // its current value, which is 0 in a new instance.
                        if (_dayOfWeek > 0)
                        {
                            att = _prompt.PromptsDocument.CreateAttribute("dow");
                            att.Value = _dayOfWeek.ToString();
                            dtp.Attributes.Append(att);
                        }

                        // For today, dd holds the day offset; for other types, dd holds the day of
                        // month and do holds the day offset.
                        if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_TODAY)
                        {
                            att = _prompt.PromptsDocument.CreateAttribute("dd");
                            att.Value = _additionalDays.ToString();
                            dtp.Attributes.Append(att);
                        }
                        else
                        {
                            att = _prompt.PromptsDocument.CreateAttribute("dd");
                            att.Value = _specificDayOfMonth.ToString();
                            dtp.Attributes.Append(att);
                            att = _prompt.PromptsDocument.CreateAttribute("do");
                            att.Value = _additionalDays.ToString();
                            dtp.Attributes.Append(att);
                        }
                    }
                    else
                    {
                        // A static date with a dynamic time stores the date twice: as a culture
                        // short-date string in dr and as separate numbers in dy, dm and dd.
                        DateTimePicker dtp2 = new DateTimePicker();
                        dtp2.Text = _staticDate;
                        att = _prompt.PromptsDocument.CreateAttribute("dr");
                        att.Value = dtp2.Value.ToShortDateString();
                        dtp.Attributes.Append(att);

                        att = _prompt.PromptsDocument.CreateAttribute("dy");
                        att.Value = dtp2.Value.Year.ToString();
                        dtp.Attributes.Append(att);

                        att = _prompt.PromptsDocument.CreateAttribute("dm");
                        att.Value = dtp2.Value.Month.ToString();
                        dtp.Attributes.Append(att);

                        att = _prompt.PromptsDocument.CreateAttribute("dd");
                        att.Value = dtp2.Value.Day.ToString();
                        dtp.Attributes.Append(att);
                    }

                    if (_showTime)
                    {
                        // dh and dmi are written only when _showTime is set, and each holds either
                        // an offset or a fixed value depending on its dynamic flag.
                        att = _prompt.PromptsDocument.CreateAttribute("dh");
                        if (_isDynamicHour)
                        {
                            att.Value = _additionalHours.ToString();
                        }
                        else
                        {
                            // dh holds a 24-hour value: a PM hour below 12 gains 12, and 12 AM is
                            // written as 24. SetDefaultAnswer keeps 24 as AM, and the hour
                            // calculations treat it as hour 0. Example: 3 PM is written as 15 and
                            // 12 PM as 12.
                            int hour = _staticHour;
                            if ((_isHourPM && (_staticHour < 12)) || (!_isHourPM && _staticHour == 12))
                            {
                                //convert value to 24 hour time
                                hour += 12;
                            }
                            att.Value = hour.ToString();
                        }
                        dtp.Attributes.Append(att);

                        att = _prompt.PromptsDocument.CreateAttribute("dmi");
                        if (_isDynamicMinute)
                        {
                            att.Value = _additionalMinutes.ToString();
                        }
                        else
                        {
                            att.Value = _staticMinute.ToString();
                        }
                        dtp.Attributes.Append(att);
                    }
                    // ttp was already appended to answerNode, so attaching the dt element here
                    // completes the pa/tp/dt tree.
                    ttp.AppendChild(dtp);
                }
                else
                {
                    // This replaces the text set from _answer above with the stored short-date
                    // string, and the long time is appended to it when _showTime is set.
                    answerNode.InnerText = _staticDate;

                    if (_showTime)
                    {
                        DateTimePicker dtp = new DateTimePicker();
                        dtp.Text = _staticDate;
                        // This converts _staticHour itself to 24-hour form, with 12 AM stored as
                        // 24. Repeat calls leave it unchanged, because 12 PM and values from 13 to
                        // 24 pass neither test, and the % 24 below turns 24 into hour 0.
                        if (_isHourPM && (_staticHour < 12))
                        {
                            _staticHour += 12;
                        }
                        if (!_isHourPM && (_staticHour == 12))
                        {
                            _staticHour = 24;
                        }

                        int min = _staticMinute;
                        if (_isDynamicMinute)
                        {
                            min = 0;
                        }

                        // Only the long time string of this value is used; the date part comes
                        // from _staticDate and is already in the node text.
                        DateTime dtc = new DateTime(dtp.Value.Year, dtp.Value.Month, dtp.Value.Day, _staticHour % 24, min, 0);
                        answerNode.InnerText += " " + dtc.ToLongTimeString();
                    }
                }
            }
            catch (Exception exp)
            {
                Utils.DisplayEVRELOROfficeError(_prompt.ParentDialog, exp.Message);
            }
        }
        /// <summary>
        /// Maps _dayOfWeek 0 to 6 to a localized day name, Sunday first as in System.DayOfWeek; any
        /// other value yields Sunday.
        /// </summary>
        private string GetDayOfWeekText()
        {
            string dayText = Utils.GetEVRELOROfficeString("MOZ_SUNDAY");
            if (_dayOfWeek == 0)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_SUNDAY");
            }
            else if (_dayOfWeek == 1)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_MONDAY");
            }
            else if (_dayOfWeek == 2)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_TUESDAY");
            }
            else if (_dayOfWeek == 3)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_WEDNESDAY");
            }
            else if (_dayOfWeek == 4)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_THURSDAY");
            }
            else if (_dayOfWeek == 5)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_FRIDAY");
            }
            else if (_dayOfWeek == 6)
            {
                dayText = Utils.GetEVRELOROfficeString("MOZ_SATURDAY");
            }
            return dayText;
        }
        /// <summary>
        /// Maps _monthOfYear 1 to 12 to a localized month name; 0, negative or larger values yield
        /// January.
        /// </summary>
        private string GetMonthText()
        {
            string monthText = Utils.GetEVRELOROfficeString("MOZ_JANUARY");
            switch (_monthOfYear)
            {
                case 1:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_JANUARY");
                    break;
                case 2:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_FEBRUARY");
                    break;
                case 3:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_MARCH");
                    break;
                case 4:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_APRIL");
                    break;
                case 5:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_MAY");
                    break;
                case 6:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_JUNE");
                    break;
                case 7:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_JULY");
                    break;
                case 8:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_AUGUST");
                    break;
                case 9:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_SEPTEMBER");
                    break;
                case 10:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_OCTOBER");
                    break;
                case 11:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_NOVEMBER");
                    break;
                case 12:
                    monthText = Utils.GetEVRELOROfficeString("MOZ_DECEMBER");
                    break;
            }
            return monthText;
        }

        /// <summary>
        /// Maps WeekNumber 1 to 5 to a localized ordinal; any other value yields first.
        /// </summary>
        private string GetWeekText()
        {
            string weekText = Utils.GetEVRELOROfficeString("MOZ_FIRST");
            switch (WeekNumber)
            {
                case 1:
                    weekText = Utils.GetEVRELOROfficeString("MOZ_FIRST");
                    break;
                case 2:
                    weekText = Utils.GetEVRELOROfficeString("MOZ_SECOND");
                    break;
                case 3:
                    weekText = Utils.GetEVRELOROfficeString("MOZ_THIRD");
                    break;
                case 4:
                    weekText = Utils.GetEVRELOROfficeString("MOZ_FOURTH");
                    break;
                case 5:
                    weekText = Utils.GetEVRELOROfficeString("MOZ_FIFTH");
                    break;
            }
            return weekText;
        }

        /// <summary>
        /// Loads the settings from answerNode, or from the prompt's own answer node when answerNode
        /// is null; only the null case reads the ShowTime property. A node with text is a plain
        /// static answer. An empty node is read either as a tp/stt fixed value or as a tp/dt
        /// setting of the kind FormulateAnswerXML writes. Date parse failures are ignored, while
        /// any other exception is shown through the object instance's status dialog.
        /// </summary>
        internal void SetDefaultAnswer(XmlNode answerNode)
        {
            try
            {
                XmlNode tempNode = null;

                if (answerNode == null)
                {
                    // The ShowTime property is looked up under ./mi/pif/prs by its n attribute,
                    // and its v attribute holds the value.
                    tempNode = _prompt.PromptRootNode.SelectSingleNode("./mi/pif/prs/pr[@n=\"ShowTime\"]");
                    if (tempNode != null)
                    {
                        XmlNode showTimeNode = tempNode.Attributes.GetNamedItem("v");
                        // Only -1 switches time display on; any other value leaves _showTime as it
                        // was.
                        if (showTimeNode.Value == "-1")
                        {
                            _showTime = true;
                        }
                    }
                    answerNode = _prompt.GetAnswerNode();
                }

                if (answerNode != null)
                {
                    // Any answer node, even an empty one, counts as a default answer.
                    _hasDefaultAnswer = true;
                    // InnerText joins all descendant text, and tp/dt carries its data only in
                    // attributes. An empty InnerText therefore means a structured answer rather
                    // than a plain date string.
                    if (answerNode.InnerText.Length == 0)
                    {
                        // A tp/stt node takes precedence; tp/dt is searched only when stt is
                        // missing.
                        XmlNode answerNode2 = answerNode.SelectSingleNode("./tp/stt");
                        if (answerNode2 != null)
                        {
                            XmlNode atts = answerNode2.Attributes.GetNamedItem("stv");
                            if (atts != null)
                            {
                                _answer = atts.InnerText;
                                try
                                {
                                    DateTimePicker dtp = new DateTimePicker();
                                    dtp.Text = _answer;
                                    // The stored value is normalized to the current culture's
                                    // short date, and a string that cannot be parsed leaves
                                    // _staticDate unchanged.
                                    _staticDate = dtp.Value.ToShortDateString();
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            XmlNode answerNode3 = answerNode.SelectSingleNode("./tp/dt");
                            if (answerNode3 != null)
                            {
                                // _isStaticDate is cleared before dyt is decoded, and the decoding
                                // below sets it back when no dynamic type is found.
                                _isStaticDate = false;
                                XmlNode att = answerNode3.Attributes.GetNamedItem("dr");
                                if (att != null)
                                {
                                    // FormulateAnswerXML writes dr only for a static date with a
                                    // dynamic time; its date part becomes _staticDate here.
                                    _answer = att.InnerText;
                                    try
                                    {
                                        DateTimePicker dtp = new DateTimePicker();
                                        dtp.Text = _answer;
                                        _staticDate = dtp.Value.ToShortDateString();
                                    }
                                    catch
                                    {
                                    }
                                }
                                XmlNode atts = answerNode3.Attributes.GetNamedItem("dyt");
                                if (atts != null)
                                {
                                    int i = Convert.ToInt32(atts.Value);
                                    // i starts as the whole dyt value and loses each time flag
                                    // that is found, so the remainder can be compared with the
                                    // plain type values; a dyt carrying both time flags loses 64
                                    // and 128. A remainder equal to none of the plain types but
                                    // still containing the today flag is read as today. Any other
                                    // remainder restores static-date mode.
                                    EnumDynamicDateType enumType = (EnumDynamicDateType)Convert.ToInt32(atts.Value);

                                    //if is dynamic hour detection...strip this value out and adjust the i value with the left remaining value
                                    if ((enumType & EnumDynamicDateType.DYNAMIC_DATE_DYNAMICHOUR) == EnumDynamicDateType.DYNAMIC_DATE_DYNAMICHOUR)
                                    {
                                        i -= 64;
                                        _isStaticTime = false;
                                        _isDynamicHour = true;
                                    }

                                    //if is dynamic minute detection...strip this value out and adjust the i value with the left remaining value
                                    if ((enumType & EnumDynamicDateType.DYNAMIC_DATE_DYNAMICMINUTE) == EnumDynamicDateType.DYNAMIC_DATE_DYNAMICMINUTE)
                                    {
                                        i -= 128;
                                        _isStaticTime = false;
                                        _isDynamicMinute = true;
                                    }

                                    if (i == (int)EnumDynamicDateType.DYNAMIC_DATE_TODAY)
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_TODAY;
                                    }
                                    else if (i == (int)EnumDynamicDateType.DYNAMIC_DATE_WEEK)
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_WEEK;
                                    }
                                    else if (i == (int)EnumDynamicDateType.DYNAMIC_DATE_MONTH)
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_MONTH;
                                    }
                                    else if (i == (int)EnumDynamicDateType.DYNAMIC_DATE_YEAR)
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_YEAR;
                                    }
                                    else if ((enumType & EnumDynamicDateType.DYNAMIC_DATE_TODAY) == EnumDynamicDateType.DYNAMIC_DATE_TODAY)
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_TODAY;
                                    }
                                    else
                                    {
                                        _dynamicDateType = EnumDynamicDateType.DYNAMIC_DATE_STATICDATE;
                                        _isStaticDate = true;
                                    }
                                }
                                // The date-offset attributes are read only when
                                // _prompt.DateTimePrompt reports a dynamic date. The dh and dmi
                                // readings below likewise ask _prompt.DateTimePrompt whether the
                                // hour and minute are offsets.
                                if (!_prompt.DateTimePrompt.IsStaticDate)
                                {
                                    if ((_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_YEAR) || (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_MONTH))
                                    {
                                        //dm (_monthOfYear)
                                        //dmo (_additionalMonths)
                                        tempNode = answerNode3.Attributes.GetNamedItem("dmo");
                                        if (tempNode != null)
                                        {
                                            // Year and month types read the month offset from dmo
                                            // and the month number from dm, mirroring what
                                            // FormulateAnswerXML writes.
                                            _additionalMonths = Convert.ToInt32(tempNode.Value);
                                        }

                                        tempNode = answerNode3.Attributes.GetNamedItem("dm");
                                        if (tempNode != null)
                                        {
                                            _monthOfYear = Convert.ToInt32(tempNode.Value);
                                        }
                                    }
                                    else
                                    {
                                        tempNode = answerNode3.Attributes.GetNamedItem("dm");
                                        if (tempNode != null)
                                        {
                                            _additionalMonths = Convert.ToInt32(tempNode.Value);
                                        }
                                    }
                                    // dw is read twice: into _additionalWeeks here and into
                                    // _weekNumber below, which is the field FormulateAnswerXML
                                    // writes it from.
                                    tempNode = answerNode3.Attributes.GetNamedItem("dw");
                                    if (tempNode != null)
                                    {
                                        _additionalWeeks = Convert.ToInt32(tempNode.Value);
                                    }

                                    if (_dynamicDateType == EnumDynamicDateType.DYNAMIC_DATE_TODAY)
                                    {
                                        tempNode = answerNode3.Attributes.GetNamedItem("dd");
                                        if (tempNode != null)
                                        {
                                            _additionalDays = Convert.ToInt32(tempNode.Value);
                                        }
                                    }
                                    else
                                    {
                                        tempNode = answerNode3.Attributes.GetNamedItem("dd");
                                        if (tempNode != null)
                                        {
                                            // Outside today mode, dd is the day of month and do is
                                            // the day offset.
                                            _specificDayOfMonth = Convert.ToInt32(tempNode.Value);
                                        }
                                        tempNode = answerNode3.Attributes.GetNamedItem("do");
                                        if (tempNode != null)
                                        {
                                            _additionalDays = Convert.ToInt32(tempNode.Value);
                                        }
                                    }

                                    tempNode = answerNode3.Attributes.GetNamedItem("dow");
                                    if (tempNode != null)
                                    {
                                        // A missing dow leaves _dayOfWeek unchanged, which matches
                                        // Sunday being left out when saved.
                                        _dayOfWeek = Convert.ToInt32(tempNode.Value);
                                    }

                                    tempNode = answerNode3.Attributes.GetNamedItem("dw");
                                    if (tempNode != null)
                                    {
                                        _weekNumber = Convert.ToInt32(tempNode.Value);
                                    }
                                }
                                tempNode = answerNode3.Attributes.GetNamedItem("dh");
                                if (tempNode != null)
                                {
                                    // dh is an hour offset when the hour is dynamic, and a 24-hour
                                    // clock value otherwise.
                                    if (_prompt.DateTimePrompt.IsDynamicHour)
                                    {
                                        _additionalHours = Convert.ToInt32(tempNode.Value);
                                    }
                                    else
                                    {
                                        _staticHour = Convert.ToInt32(tempNode.Value);
                                        // dh is 24-hour, so values from 12 to 23 set PM and are
                                        // kept as they are, while 24, the form in which 12 AM is
                                        // written, does not set PM. Example: dh 15 gives
                                        // _staticHour 15 with PM, which the hour calculations
                                        // leave at 15.
                                        if (_staticHour > 11 && _staticHour != 24)
                                        {
                                            _isHourPM = true;
                                        }
                                    }
                                }
                                tempNode = answerNode3.Attributes.GetNamedItem("dmi");
                                if (tempNode != null)
                                {
                                    // dmi is either a minute offset or a fixed minute, chosen the
                                    // same way as dh.
                                    if (_prompt.DateTimePrompt.IsDynamicMinute)
                                    {
                                        _additionalMinutes = Convert.ToInt32(tempNode.Value);
                                    }
                                    else
                                    {
                                        _staticMinute = Convert.ToInt32(tempNode.Value);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A plain text answer makes the object a fully static date, and only the
                        // date part of the text goes into _staticDate.
                        _answer = answerNode.InnerText;
                        try
                        {
                            DateTimePicker dtp = new DateTimePicker();
                            dtp.Text = _answer;
                            _staticDate = dtp.Value.ToShortDateString();
                        }
                        catch
                        {
                        }
                        // The two time flags are cleared, but _isStaticTime, _showTime and the
                        // stored hour and minute keep their earlier values.
                        _isStaticDate = true;
                        _isDynamicHour = false;
                        _isDynamicMinute = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Utils.DisplayEVRELOROfficeError(_prompt.ObjectInstance.ExecuteStatusDialog, exp.Message);
            }
        }
    }
}
