/*
 * Holds this add-in's duplicate window, which defaults to 5 minutes and raises a change notice on
 * each set.
 */
using System;
using System.Xml.Serialization;

namespace ZENTALIO.AddIn.JRInternal
{
    public class ActionParams : ZENTALIO.Core.Action.DefaultActionParams
    {
        private int duplicateMinutes = 5;

        /// <summary>
        /// Превышение дат QSO в минутах
        /// </summary>
        public int DuplicateMinutes
        {
            get { return duplicateMinutes; }
            set { duplicateMinutes = value; RaiseChanged(); }
        }


        public override void Assign(ZENTALIO.Core.Action.IActionParams actionParams)
        {
            base.Assign(actionParams);

            if (actionParams is ActionParams)
            {
                // The value is copied only when the source is this same type; otherwise the
                // current value stays.
                duplicateMinutes = ((ActionParams)actionParams).DuplicateMinutes;
            }
        }
    }
}
