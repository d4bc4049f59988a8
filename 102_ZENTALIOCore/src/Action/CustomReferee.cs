namespace ZENTALIO.Core.Action
{
    using System;
    using System.Collections;
    using ZENTALIO.Core.Action.Utils;
    using ZENTALIO.Core.Diagnostics;
    using ZENTALIO.Core.Setup;

    /// <summary>
    /// Base of the referees: the hooks of a check, and the rules that the contest add-ins build
    /// on. A referee is made for one check of one log, so what it remembers (worked stations,
    /// multipliers) belongs to that log.
    /// </summary>
    public class CustomReferee : BaseActionSiteItem, ICustomReferee
    {
        private ICustomActionEngine actionEngine;
        private IActionContext context;
        private Round[] rounds;
        private Hashtable singularityHashtable = new Hashtable();
        private Hashtable mults = new Hashtable();

        /// <summary>
        /// The duplicate keys met in the log so far, each with the first QSO it was met in.
        /// </summary>
        protected Hashtable SingularityHashtable
        {
            get { return singularityHashtable; }
        }

        public ICustomActionEngine ActionEngine
        {
            get { return actionEngine; }
            set { actionEngine = value; }
        }

        /// <summary>
        /// Null when the referee looks for missing logs rather than checking one.
        /// </summary>
        public IActionContext Context
        {
            get { return context; }
            set { context = value; }
        }

        public virtual void AfterConstruction()
        {
        }

        public virtual void BeforeFight(IActionBox fighterActionBox)
        {
        }

        /// <summary>
        /// A log may be checked more than once, so each QSO starts from a clean state.
        /// </summary>
        public virtual void BeforeProcessingQSO(IQSO fighter)
        {
            fighter.ActionArgs.Clear();
            fighter.Diagnosis.Clear();
        }

        public virtual void BeforeProcessingFighter(IQSO fighter)
        {
        }

        public virtual void AfterProcessingQSO(IQSO fighter)
        {
        }

        /// <summary>
        /// The time difference allowed between the two logs of a QSO, from the tournament's
        /// settings.
        /// </summary>
        public virtual int Get_MAX_TIME_DIFFERENCE_MINUTES()
        {
            return Site.Settings.TimeDiff.Value;
        }

        protected Round[] Rounds
        {
            get { return rounds ?? (rounds = Site.Settings.Rounds.GetRounds()); }
        }

        /// <summary>
        /// The number of the round the QSO was made in, from 1; 0 when it lies outside every
        /// round.
        /// </summary>
        public virtual int GetRoundNumber(IQSO fighter)
        {
            for (int i = 0; i < Rounds.Length; i++)
            {
                if (Rounds[i].Contains(fighter.Fields.DateTime))
                    return i + 1;
            }
            return 0;
        }

        public bool DiscoverRoundViolation(IQSO fighter)
        {
            return DiscoverRoundViolation(fighter, GetRoundNumber(fighter));
        }

        /// <summary>
        /// A QSO outside the rounds is not approved and is told so.
        /// </summary>
        public virtual bool DiscoverRoundViolation(IQSO fighter, int roundNumber)
        {
            if (roundNumber > 0)
                return false;
            fighter.ActionArgs.Approved = false;
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Out of contest period ({0:yyyy-MM-dd HH:mm})", fighter.Fields.DateTime)));
            return true;
        }

        /// <summary>
        /// A QSO on no amateur band, or on a band its group does not enter, is not approved.
        /// </summary>
        public virtual bool DiscoverBandViolation(IQSO fighter)
        {
            if (!fighter.Fields.Band.IsEmpty)
                return false;
            fighter.ActionArgs.Approved = false;
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Band violation ({0})", fighter.GetField(CabrilloTag.QSO_FIELD_FREQ))));
            return true;
        }

        /// <summary>
        /// The first QSO with a given entry (such as the same station on the same band) counts;
        /// each later one is a duplicate, not approved, and names the QSO it repeats.
        /// </summary>
        public virtual bool DiscoverDuplicate(IQSO fighter, ISingularityEntry singularityEntry)
        {
            IQSO first = singularityHashtable[singularityEntry] as IQSO;
            if (first == null)
            {
                singularityHashtable[singularityEntry] = fighter;
                return false;
            }
            fighter.ActionArgs.Approved = false;
            fighter.Diagnosis.Add(ActionDiagnose.Create(string.Format("Dupe [QSO:{0}]", first.Index)));
            return true;
        }

        /// <summary>
        /// Whether a QSO with this key was already counted; nothing is recorded.
        /// </summary>
        public bool IsDuplicate(ISingularityEntry singularityEntry)
        {
            return singularityHashtable.ContainsKey(singularityEntry);
        }

        /// <summary>
        /// Whether the multiplier would be new in the log; nothing is recorded.
        /// </summary>
        public bool IsMult(IMultEntry multEntry)
        {
            return !mults.ContainsKey(multEntry);
        }

        /// <summary>
        /// True the first time a multiplier is met in the log.
        /// </summary>
        public virtual bool DiscoverMult(IMultEntry multEntry)
        {
            if (mults.ContainsKey(multEntry))
                return false;
            mults[multEntry] = null;
            return true;
        }
    }
}
