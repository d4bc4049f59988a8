using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.NordeZa
{
    /// <summary>
    /// Предыдущий партнер.
    /// </summary>
    internal class PrevPartner
    {
        #region — Fields —

        /// <summary>
        /// Позывной.
        /// </summary>
        private string callsign = string.Empty;

        /// <summary>
        /// Дата/время окончания QSO.
        /// </summary>
        private DateTime dateTime = DateTime.MinValue;
        /// <summary>
        /// Overwritten by the constructor; the 5 here only applies if that assignment is removed.
        /// </summary>
        private int minutesBetweenDuplicate = 5;

        #endregion

        #region — Ctor —

        public PrevPartner(int minutesBetweenDuplicate)
        {
            this.minutesBetweenDuplicate = minutesBetweenDuplicate;
        }
        #endregion

        #region — Properties —
        protected int MinutesBetweenDuplicate { get => minutesBetweenDuplicate; }
        #endregion

        #region — Public methods —

        /// <summary>
        /// Назначить данные из соревнуемого QSO.
        /// </summary>
        /// <param name="fighter">Соревнуемое QSO.</param>
        public void AssignFrom(IQSO fighter)
        {
            // Overwrites the previous call and time each time, so only the last contact is ever
            // remembered.
            callsign = fighter.Fields.RcvdCall;
            dateTime = fighter.Fields.DateTime;
        }

        /// <summary>
        /// Проверить является ли соревнуемое QSO дубликатом
        /// </summary>
        /// <param name="fighter">Соревнуемое QSO.</param>
        /// <returns>Значение флага.</returns>
        public bool IsDuplicate(IQSO fighter)
        {
            // Exact, case-sensitive match; before any AssignFrom the stored call is empty, so a
            // real call never matches.
            if (string.Equals(callsign, fighter.Fields.RcvdCall))
            {
                // Negative if the log goes back in time, which still counts as a duplicate.
                // Example: previous at 12:00, this one at 12:04:59 gives 4.98, under 5, so
                // duplicate; at 12:05:00 it gives 5, not a duplicate.
                var dt = (fighter.Fields.DateTime - dateTime).TotalMinutes;
                return dt < MinutesBetweenDuplicate;
            }

            return false;
        }
        #endregion
    }
}
