/*
 * Holds the adjustable scoring settings: points for HQ, HB and other contacts, the multiplier
 * value per HQ/HB name on a band, and the band-change minutes. Each setter stores the value and
 * calls RaiseChanged, and Referee copies these values into its own fields in BeforeFight.
 */
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.QUAVINOR
{
    public class ActionParams : DefaultActionParams
    {
        /// <summary>
        /// These public defaults also seed Referee's fields, so a site without settings of this
        /// type still scores 15, 3 and 1 points.
        /// </summary>
        public static readonly int Default_POINTS_HQ = 15;
        public static readonly int Default_POINTS_HB = 3;
        public static readonly int Default_POINTS_OTHER = 1;
        public static readonly int Default_MULT = 1;
        public static readonly int Default_CHANGE_BAND_MINUTES = 10;

        private int pointsHQ = Default_POINTS_HQ;
        private int pointsHB = Default_POINTS_HB;
        private int pointsOther = Default_POINTS_OTHER;
        private int mult = Default_MULT;
        private int changeBandMinutes = Default_CHANGE_BAND_MINUTES;

        public int PointsHQ
        {
            get { return pointsHQ; }
            set { pointsHQ = value; this.RaiseChanged(); }
        }

        public int PointsHB
        {
            get { return pointsHB; }
            set { pointsHB = value; this.RaiseChanged(); }
        }

        public int PointsOther
        {
            get { return pointsOther; }
            set { pointsOther = value; this.RaiseChanged(); }
        }

        public int Mult
        {
            get { return mult; }
            set { mult = value; this.RaiseChanged(); }
        }

        public int ChangeBandMinutes
        {
            get { return changeBandMinutes; }
            set { changeBandMinutes = value; this.RaiseChanged(); }
        }

        /// <summary>
        /// Copies the base settings first, then the five values only when the source is this type.
        /// The fields are written directly, so no RaiseChanged is raised for each value here.
        /// </summary>
        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);

            if (actionParams is ActionParams)
            {
                pointsHQ = ((ActionParams)actionParams).PointsHQ;
                pointsHB = ((ActionParams)actionParams).PointsHB;
                pointsOther = ((ActionParams)actionParams).PointsOther;
                mult = ((ActionParams)actionParams).Mult;
                changeBandMinutes = ((ActionParams)actionParams).ChangeBandMinutes;
            }
        }
    }
}
