/*
 * Supplies scoring rules to the default action framework: ActionFactory and SWLActionFactory
 * return the referee types to use, and EnvironmentFactory returns the ActionParams type that
 * carries the point values. Each referee copies its point values from Site.ActionParams in
 * BeforeFight, then Evaluate writes Score, Mult and Total into the QSO's ActionArgs. Mult is
 * always zero in both referees, so Total equals the points awarded.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.SWL;

namespace ZENTALIO.AddIn.Default
{
    public class ActionFactory : DefaultActionFactory
    {
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }
    }

    /// <summary>
    /// Scores an observer QSO by whether IsDoubleCatch reports a double catch against the review
    /// QSO.
    /// </summary>
    class SWLReferee : DefaultSWLReferee
    {
        private int SINGLE_POINTS = 1;
        private int DOUBLE_POINTS = 3;

        /// <summary>
        /// If Site.ActionParams is null or of another type, the fields keep their current values,
        /// which start at 1 and 3.
        /// </summary>
        public override void BeforeFight(Core.Action.IActionBox fighterActionBox)
        {
            ActionParams p = Site.ActionParams as ActionParams;

            if (p != null)
            {
                SINGLE_POINTS = p.SWLSinglePoints;
                DOUBLE_POINTS = p.SWLDoublePoints;
            }
        }
        public override void Evaluate(Core.Action.IQSO observer, Core.Action.IQSO review)
        {
            int score;
            int mult = 0;

            // With default parameters, a double catch gives Score 3 and Total 3, and a single
            // gives 1 and 1; the chosen label is also added to the observer's diagnosis.
            if (IsDoubleCatch(observer, review))
            {
                score = DOUBLE_POINTS;
                ((Core.Diagnostics.IDiagnozable)observer).Diagnosis.Add(Core.Diagnostics.ActionDiagnose.Create("Double"));
            }
            else
            {
                score = SINGLE_POINTS;
                ((Core.Diagnostics.IDiagnozable)observer).Diagnosis.Add(Core.Diagnostics.ActionDiagnose.Create("Single"));
            }

            observer.ActionArgs.Score = score;
            observer.ActionArgs.Mult = mult;
            observer.ActionArgs.Total = (score + mult);
        }
    }

    public class SWLActionFactory : DefaultSWLActionFactory
    {

        protected override Type GetRefereeType()
        {
            return typeof(SWLReferee);
        }

        public override void PrepareTotal(Core.Action.IActionBoxTotal total)
        {
            // The mults are added to the points.
            total.Kind = Core.Action.TotalKindEnum.Adding;
        }
    }

    class Referee : DefaultReferee
    {
        private int POINTS = 1;

        public override void BeforeFight(Core.Action.IActionBox fighterActionBox)
        {
            ActionParams p = Site.ActionParams as ActionParams;

            if (p != null)
            {
                POINTS = p.Points;
            }
        }

        public override void Evaluate(Core.Action.IQSO fighter, Core.Action.IQSO partner)
        {
            // When a violation is found, ActionArgs are left untouched, so the fighter keeps
            // whatever values it already had.
            if (DiscoverRoundViolation(fighter)) return;

            int score = POINTS;
            int mult = 0;

            fighter.ActionArgs.Score = score;
            fighter.ActionArgs.Mult = mult;
            fighter.ActionArgs.Total = (score + mult);
        }
    }

    /// <summary>
    /// Each setter calls RaiseChanged after storing the value, while Assign writes the fields
    /// directly without raising it.
    /// </summary>
    public class ActionParams : DefaultActionParams
    {
        private int points = 1;
        private int swlSinglePoints = 1;
        private int swlDoublePoints = 3;

        public int Points
        {
            get { return points; }
            set { points = value; RaiseChanged(); }
        }

        public int SWLSinglePoints
        {
            get { return swlSinglePoints; }
            set { swlSinglePoints = value; RaiseChanged(); }
        }

        public int SWLDoublePoints
        {
            get { return swlDoublePoints; }
            set { swlDoublePoints = value; RaiseChanged(); }
        }

        public override void Assign(Core.Action.IActionParams actionParams)
        {
            base.Assign(actionParams);

            // The three point values are copied only when the source is this ActionParams type;
            // otherwise they keep their current values after base.Assign.
            if (actionParams is ActionParams)
            {
                points = ((ActionParams)actionParams).Points;
                swlSinglePoints = ((ActionParams)actionParams).SWLSinglePoints;
                swlDoublePoints = ((ActionParams)actionParams).SWLDoublePoints;
            }
        }

    }

    public class EnvironmentFactory : DefaultEnvironmentFactory
    {
        protected override Type GetActionParamsType()
        {
            return typeof(ActionParams);
        }
    }

}
