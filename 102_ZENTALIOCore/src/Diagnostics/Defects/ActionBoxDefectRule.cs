/*
 * Adds a critical defect when the header lacks the callsign tag, and another when the action box
 * holds no QSO. Both checks run, so one box can get two defects.
 */
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Properties;

namespace ZENTALIO.Core.Diagnostics.Defects {
	internal class ActionBoxDefectRule : BaseDefectRule {
		protected override void ExploreDefects(IActionBox actionBox, DefectCollection defects) {
			if (!actionBox.Header.HasField(CabrilloTag.CALLSIGN)) {
				defects.Add(new CriticalDefect(string.Format(Resources.Defect_TagIsAbsence, CabrilloTag.CALLSIGN)));
			}
			if (actionBox.QSO.Count == 0) {
				defects.Add(new CriticalDefect(Resources.Defect_QSONotFound));
			}
		}
	}
}
