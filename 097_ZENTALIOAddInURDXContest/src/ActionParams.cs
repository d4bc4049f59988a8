/*
 * Adds two contest settings to the default action parameters. One says whether a contact that
 * counts as a multiplier may be logged on a band other than the current one. The other is the
 * minute count handed to the referee's band tracker. Each setter raises a change notification.
 */
using System.Xml.Serialization;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Diagnostics;

namespace ZENTALIO.AddIn.URDXContest
{
    public class ActionParams : DefaultActionParams
    {
        private bool approveMultQSO = Default_ApproveMultQSO;
        private int changeBandMinutes = Default_ChangeBandMinutes;

        /// <summary>
        /// Static defaults, also read by Referee as its fallback when the site's parameters are not
        /// of this type.
        /// </summary>
        public static readonly bool Default_ApproveMultQSO = true;
        public static readonly int Default_ChangeBandMinutes = 10;


        public bool ApproveMultQSO
        {
            get { return approveMultQSO; }
            set { approveMultQSO = value; RaiseChanged(); }
        }

        public int ChangeBandMinutes
        {
            get { return changeBandMinutes; }
            set { changeBandMinutes = value; RaiseChanged(); }
        }

        public override void Assign(IActionParams actionParams)
        {
            base.Assign(actionParams);
            // Both values are copied only from a source of this same type; any other source leaves
            // them unchanged. The direct field writes raise no notification of their own.
            if (actionParams is ActionParams)
            {
                approveMultQSO = ((ActionParams)actionParams).ApproveMultQSO;
                changeBandMinutes = ((ActionParams)actionParams).ChangeBandMinutes;
            }
        }
    }
}
