/*
 * Scores contest contacts for this add-in: the action factory plugs in the Referee and sets how
 * Cabrillo logs are parsed, and the environment factory names ActionParams as the settings class.
 * ActionParams holds the points per contact and the new-call bonus. The Referee copies those
 * values in BeforeFight and applies them to each contact in Evaluate. A contact that fails the
 * round, band or duplicate check returns before any score or mult is written.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;
using Utils = ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.RenmeZo
{
    public class ActionFactory : DefaultActionFactory
    {
        #region Overrides

        protected override System.Type GetRefereeType()
        {
            return typeof(Referee);
        }

        protected override void PrepareParser(ICabrilloParser parser)
        {
            // Cabrillo lines are read as RST followed by two exchange fields.
            parser.CabrilloOptions.ExchFormat = CabrilloExchFormatEnum.RstExchExch2;
        }

        public override void PrepareTotal(IActionBoxTotal total)
        {
            total.Kind = TotalKindEnum.Adding;
        }

        #endregion
    }

    public class ActionParams : DefaultActionParams
    {
        /// <summary>
        /// Both values start at the shared defaults, 10 and 50, until a setter or Assign changes
        /// them.
        /// </summary>
        private int points = ActionParams.Default_POINTS;
        private int extraPoints = ActionParams.Default_EXTRA_POINTS;

        public static readonly int Default_POINTS = 10;
        public static readonly int Default_EXTRA_POINTS = 50;

        #region Properties

        public int Points
        {
            get { return this.points; }
            set
            {
                this.points = value;
                this.RaiseChanged();
            }
        }

        public int ExtraPoints
        {
            get { return this.extraPoints; }
            set
            {
                this.extraPoints = value;
                this.RaiseChanged();
            }
        }

        #endregion

        /// <summary>
        /// Writes the backing fields directly, so copying these two values does not call
        /// RaiseChanged in this method. A source of another type gets only the base copy.
        /// </summary>
        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);
            ActionParams ap = actionParams as ActionParams;
            if (ap != null)
            {
                this.points = ap.Points;
                this.extraPoints = ap.ExtraPoints;
            }
        }
    }

    internal class Referee : DefaultReferee
    {
        /// <summary>
        /// The defaults stay in force when the site's params are not an ActionParams.
        /// </summary>
        private int POINTS = ActionParams.Default_POINTS;
        private int EXTRA_POINTS = ActionParams.Default_EXTRA_POINTS;

        #region DefaultReferee Overrides

        /// <summary>
        /// Must run before Evaluate, or Evaluate uses the defaults.
        /// </summary>
        public override void BeforeFight(IActionBox fighterActionBox)
        {
            ActionParams ap = this.Site.ActionParams as ActionParams;
            if (ap != null)
            {
                this.POINTS = ap.Points;
                this.EXTRA_POINTS = ap.ExtraPoints;
            }
        }

        public override void Evaluate(IQSO fighter, IQSO partner)
        {
            int fighterRoundNumber = this.GetRoundNumber(fighter);
            if (this.DiscoverRoundViolation(fighter, fighterRoundNumber))
            {
                // Each early return leaves the contact's Score and Mult as they were.
                return;
            }

            if (this.DiscoverBandViolation(fighter))
            {
                return;
            }

            // Дубликат
            Utils.CallRoundSingularityEntry entry = 
                new Utils.CallRoundSingularityEntry(fighter.Fields.RcvdCall, fighterRoundNumber);
            // The duplicate key combines the received call with the round number.
            if (this.DiscoverDuplicate(fighter, entry))
            {
                return;
            }

            int score = 0;
            int mult = 0;

            score = this.POINTS;                        // за связь

            // Множители
            // Это новый Сall
            Utils.DefaultMultEntry multEntry = new Utils.DefaultMultEntry(fighter.Fields.RcvdCall);
            // The mult key holds only the received call, without the round. With the defaults, a
            // contact that gets this far scores 10, and its Mult is 50 when DiscoverMult returns
            // true, otherwise 0.
            if (this.DiscoverMult(multEntry))
            {
                mult = this.EXTRA_POINTS;
                fighter.Diagnosis.Add(ActionDiagnose.Create(
                    string.Format("New call '{0}'", multEntry.Name)));
            }

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
        }

        #endregion

    }

    internal class EnvironmentFactory : DefaultEnvironmentFactory
    {
        #region DefaultEnvironmentFactory Overrides

        protected override System.Type GetActionParamsType()
        {
            // The environment creates settings of this class, which lets the cast in the Referee's
            // BeforeFight succeed.
            return typeof(ActionParams);
        }

        #endregion
    }
}
