/*
 * Counts band changes between consecutive QSOs within the current clock hour. Callers pass QSOs in
 * log order to Update and read Count afterwards. The first QSO only records its band and hour, and
 * the count resets to zero whenever a QSO falls in a new hour.
 */
namespace ZENTALIO.Core.Action.Utils
{
    using System;
    using ZENTALIO.Core.Utils;

    public class ChangeBandPerHourCounter
    {
        DateTime prevHour;
        DateTime currentHour;
        Band prevBand;
        Band currentBand;
        int count;

        public ChangeBandPerHourCounter()
        {
        }

        DateTime getCurrentHour(DateTime dateTime)
        {
            // Truncates to the hour, e.g. 14:37:20 becomes 14:00:00.
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0);
        }

        public void Update(IQSO fighter)
        {
            if (fighter == null)
            {
                throw new ArgumentNullException();
            }

            currentHour = getCurrentHour(fighter.Fields.DateTime);

            // A null band means no QSO has been seen yet.
            if (currentBand == null)
            {
                currentBand = fighter.Fields.Band;
                prevBand = currentBand;
                prevHour = currentHour;
                count = 0;
                return;
            }

            currentBand = fighter.Fields.Band;

            // A QSO in a new hour resets the count even if its band changed, so the switch at the
            // hour boundary is not counted. For example, 14:50 on 20m then 15:05 on 40m leaves 0,
            // and 15:10 back on 20m gives 1.
            if (!currentHour.Equals(prevHour))
            {
                count = 0;
                prevHour = currentHour;
            }
            else if (!currentBand.Equals(prevBand))
            {
                ++count;
            }

            prevBand = currentBand;
        }

        public int Count
        {
            get
            {
                return count;
            }
        }
    }
}
