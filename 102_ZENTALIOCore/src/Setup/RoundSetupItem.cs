/*
 * A setting holding a period of operation as a start, an end and a round length in minutes.
 * GetRounds cuts the period into consecutive rounds, and GetRoundsCount counts them for the
 * caption; both stop at MAX_ROUNDS_COUNT. Instances compare by start time.
 */
namespace ZENTALIO.Core.Setup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Properties;
    using Utils;

    [TypeConverter(typeof (PropertySorter))]
    public class RoundSetupItem : SetupItem, IComparable
    {
        /// <summary>
        /// Cap shared by counting and splitting, so a long period or short round yields at most 100
        /// rounds.
        /// </summary>
        private static int MAX_ROUNDS_COUNT = 100;

        private DateTime starts;
        private DateTime ends;
        private int roundDuration;

        public RoundSetupItem()
        {
            // The default period covers today from midnight to 23:59 in 30-minute rounds.
            DateTime now = DateTime.Now;
            starts = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            ends = new DateTime(now.Year, now.Month, now.Day, 23, 59, 0);
            roundDuration = 30;
        }

        [PropertyOrder(10)]
        public DateTime Starts
        {
            get
            {
                return starts;
            }
            set
            {
                // These setters raise Changed on every assignment, even when the value is
                // unchanged.
                starts = value;
                RaiseChanged();
            }
        }

        [PropertyOrder(20)]
        public DateTime Ends
        {
            get
            {
                return ends;
            }
            set
            {
                ends = value;
                RaiseChanged();
            }
        }

        [PropertyOrder(30)]
        public int RoundDuration
        {
            get
            {
                return roundDuration;
            }
            set
            {
                roundDuration = value;
                RaiseChanged();
            }
        }

        public override void Assign(ISetupItem item)
        {
            base.Assign(item);
            // Copies straight into the fields, so no change notification is raised.
            if (item is RoundSetupItem)
            {
                starts = ((RoundSetupItem) item).Starts;
                ends = ((RoundSetupItem) item).Ends;
                roundDuration = ((RoundSetupItem) item).RoundDuration;
            }
        }

        public override string GetCaption()
        {
            return GetElementValue();
        }

        public override string GetElementName()
        {
            return GetLabel();
        }

        public static string GetLabel()
        {
            return Resources.SetupGroup_PeriodOfOperation_Label;
        }

        public override string GetElementValue()
        {
            return GetCaption(Starts, Ends, RoundDuration);
        }

        public static string GetCaption(DateTime starts, DateTime ends, int duration_minutes)
        {
            string res;
            DateTime dt1 = starts.Date;
            // A same-day period prints the date once with two times; otherwise both full
            // date-times are shown.
            if (dt1.Equals(ends.Date))
            {
                res = string.Format(
                    "{0}: {1} - {2}",
                    starts.Date.ToString("d"),
                    starts.ToString("HH:mm"),
                    ends.ToString("HH:mm"));
            }
            else
            {
                res = string.Format("{0} - {1}", starts.ToString(), ends.ToString());
            }

            int rounds_count = GetRoundsCount(starts, ends, duration_minutes);
            // The suffix appears only for two or more rounds; the default period gives " [48 / 30"
            // followed by the minutes label and "]".
            if (rounds_count > 1)
            {
                return res + string.Format(
                    " [{0} / {1} {2}]",
                    rounds_count,
                    duration_minutes,
                    Resources.Common_Minutes);
            }
            return res;
        }

        public static int GetRoundsCount(DateTime starts, DateTime ends, int duration_minutes)
        {
            // Zero duration counts the whole period as a single round.
            if (duration_minutes == 0)
            {
                return 1;
            }

            int rounds_count = 0;
            DateTime dt = starts;
            // Steps from starts in duration-sized jumps while still before ends; for 00:00 to
            // 23:59 at 30 minutes, the steps 00:00 through 23:30 give 48.
            while (dt < ends && rounds_count < MAX_ROUNDS_COUNT)
            {
                rounds_count++;
                dt = dt.AddMinutes(duration_minutes);
            }

            return rounds_count;
        }

        public Round[] GetRounds()
        {
            List<Round> rounds = new List<Round>();

            // Splitting needs a positive duration and a start before the end; otherwise one round
            // spans Starts to Ends.
            if (roundDuration > 0 && Starts < Ends)
            {
                int rounds_count = 0;
                DateTime dt = Starts;
                while (dt < Ends && rounds_count < MAX_ROUNDS_COUNT)
                {
                    DateTime dte = getNextBounds(dt);
                    rounds.Add(new Round(dt, dte));
                    // The next round starts one minute after the previous end, which is exactly
                    // duration minutes after the previous start.
                    dt = dte.AddMinutes(1);
                    rounds_count++;
                }
            }
            else
            {
                rounds.Add(new Round(Starts, Ends));
            }
            return rounds.ToArray();
        }

        /// <summary>
        /// A round ends one minute before the next one starts and is clipped to Ends. With 30
        /// minutes, 00:00 gives 00:29, and 23:30 gives 23:59 because midnight of the next day is
        /// past Ends.
        /// </summary>
        private DateTime getNextBounds(DateTime dts)
        {
            DateTime dte = dts.AddMinutes(roundDuration);

            if (dte > Ends)
            {
                dte = Ends;
            }
            else
            {
                dte = dte.AddMinutes(-1);
            }

            return dte;
        }

        public int CompareTo(object obj)
        {
            if (obj is RoundSetupItem)
            {
                return Starts.CompareTo(((RoundSetupItem)obj).Starts);
            }
            // Objects of any other type compare as equal.
            return 0;
        }
    }
}
