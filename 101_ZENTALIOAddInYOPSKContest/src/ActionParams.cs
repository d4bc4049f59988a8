/*
 * Holds the tunable point values for this contest: QSO points for non-YO and YO stations, used by
 * Referee, and single and double catch points for listeners, used by SWLReferee. Each setter
 * stores its value and then calls RaiseChanged, and Assign copies all four values when it is given
 * another ActionParams.
 */
using System.Drawing.Design;

using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.YOPSKContest
{
    public class ActionParams : DefaultActionParams
    {
        private int points = 1;
        private int pointsYO = 2;
        private int swlSinglePoints = 1;
        private int swlDoublePoints = 3;

        #region Properties
        public int Points
        {
            get { return points; }
            set { points = value; RaiseChanged(); }
        }

        public int PointsYO
        {
            get { return pointsYO; }
            set { pointsYO = value; RaiseChanged(); }
        }

        #region SWL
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
        #endregion
        #endregion

        #region Standard
        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);

            // When the source is some other params type, its base settings are still copied, but
            // these four point values keep their current values.
            if (actionParams is ActionParams)
            {
                points = ((ActionParams)actionParams).Points;
                pointsYO = ((ActionParams)actionParams).PointsYO;

                swlSinglePoints = ((ActionParams)actionParams).SWLSinglePoints;
                swlDoublePoints = ((ActionParams)actionParams).SWLDoublePoints;
            }
        }
        #endregion
    }
}
