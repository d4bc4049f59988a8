/*
 * Extends the default total with LastTime, the latest time of an approved QSO whose received call
 * is in the Intern table. Evaluate runs the base evaluation first, then recomputes it.
 */
using System;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.VolgaOpenExtern {
	/// <summary>
	/// The overloaded ActiionBoxTotal class
	/// </summary>
	public class Total : DefaultTotal {
		private DateTime lastTime;
		public DateTime LastTime {
			get { return this.lastTime; }
		}
		public override void Clear ()
		{
			base.Clear();
			lastTime = DateTime.MinValue;
		}
		public override void Evaluate(IActionBox actionBox)
		{
			base.Evaluate (actionBox);
			lastTime = getLastDate(actionBox);
		}
		private DateTime getLastDate(IActionBox actionBox)
		{
			// With a null box or no matching QSO the result stays DateTime.MinValue, which prints
			// as 00:00 in HH:mm format.
			DateTime last = DateTime.MinValue;

			if (actionBox != null) {
				foreach (IQSO item in actionBox.QSO) {
					if (item.ActionArgs.Approved && Intern.Contains(item.Fields.RcvdCall)) {
						if(item.Fields.DateTime > last) last = item.Fields.DateTime;
					}
				}
			}
			return last;
		}
	}
}
