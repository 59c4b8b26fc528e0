/*
 * Times a named interval. StartNow and StopNow stamp UTC times, or callers set Start and Stop
 * directly, and the formatting methods report the rounded difference in seconds or milliseconds,
 * prefixed with the name when one is set. Only the time-of-day parts of the two stamps are
 * subtracted.
 */
using System;

namespace XmlProcessing
{
    internal class EventMarker
    {
        private String _name;
        private DateTime _start;
        private DateTime _stop;
        /// <summary>
        /// Number of decimal places kept when the elapsed time is rounded for display.
        /// </summary>
        private Int32 _precision = 2;

        internal EventMarker()
        { _name = String.Empty; }

        internal EventMarker(String Name)
        { _name = Name; }

        internal String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        internal DateTime Start
        {
            get { return _start; }
            set { _start = value; }
        }

        internal DateTime Stop
        {
            get { return _stop; }
            set { _stop = value; }
        }

        internal Int32 Precision
        {
            get { return _precision; }
            set { _precision = value; }
        }

        /// <summary>
        /// Subtracts times of day and ignores the dates: a start at 10:00:00 and a stop at
        /// 10:00:01.5 give 1.5, and a stop earlier in the day than the start gives a negative
        /// result.
        /// </summary>
        internal Double ElapsedSeconds()
        {
            TimeSpan startTime = _start.TimeOfDay;
            TimeSpan stopotime = _stop.TimeOfDay;
            return ((stopotime - startTime).TotalSeconds);
        }

        /// <summary>
        /// An empty name drops the prefix; with precision 2 and the name Load, 1.2345 seconds
        /// prints as "Load: 1.23 secs".
        /// </summary>
        public override string ToString()
        {
            if (Name.Length > 0)
            {
                return Name + ": " + Math.Round(ElapsedSeconds(), _precision).ToString() + " secs";
            }
            return Math.Round(ElapsedSeconds(), _precision).ToString() + " secs";
        }

        public String ToMilliseconds()
        {
            if (Name.Length > 0)
            {
                return Name + ": " + Math.Round(ElapsedMilliSeconds(), _precision).ToString() + " msecs";
            }
            return Math.Round(ElapsedMilliSeconds(), _precision).ToString() + " msecs";
        }

        internal Double ElapsedMilliSeconds()
        {
            TimeSpan startTime = _start.TimeOfDay;
            TimeSpan stopotime = _stop.TimeOfDay;
            return ((stopotime - startTime).TotalMilliseconds);
        }

        internal void StartNow()
        { Start = System.DateTime.UtcNow; }

        internal void StopNow()
        { Stop = System.DateTime.UtcNow; }
    }
}
