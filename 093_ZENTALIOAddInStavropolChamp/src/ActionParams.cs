/*
 * Extends the default action parameters with a band-change interval in minutes, which defaults to
 * 3. The Referee reads it before a fight.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.StavropolChamp
{
    public class ActionParams : DefaultActionParams
    {
        public static readonly int Default_ChangeBandMinutes = 3;

        private int changeBandMinutes = Default_ChangeBandMinutes;

        public int ChangeBandMinutes
        {
            get { return this.changeBandMinutes; }
            set
            {
                this.changeBandMinutes = value;
                // The new value is stored before listeners are notified, so they read the updated
                // interval.
                this.RaiseChanged();
            }
        }

        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);
            if (actionParams is ActionParams)
            {
                // The interval is copied only from a source of this same type; any other parameter
                // type leaves the current interval unchanged.
                this.changeBandMinutes = ((ActionParams)actionParams).ChangeBandMinutes;
            };
        }
    }
}
