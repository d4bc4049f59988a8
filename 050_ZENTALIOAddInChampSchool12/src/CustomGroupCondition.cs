/*
 * Splits report members into two groups by callsign, Central Federal District stations versus
 * everyone else, and supplies a caption for each group key.
 */
namespace ZENTALIO.AddIn.ChampSchool12 {
	using ZENTALIO.Core.Action;

	internal class CustomGroupCondition : IReportGroupCondition {
		#region IReportGroupCondition Members

		public string[] GetValues(object item) {
			if (item is IReportMemberItem) {
				return Referee.IsCFO(((IReportMemberItem) item).Callsign) ? new string[] { "CFO" } : new[] { "DX" };
			} else {
				return null;
			}
		}

		public string GetGroupCaption(string value) {
			if (value.Equals("CFO")) {
				return "Отдельный зачёт: Центральный федеральный округ";
			} else if (value.Equals("DX")) {
				return "Вне зачёта";
			} else {
				// Any key other than the two produced by GetValues gets an empty caption.
				return string.Empty;
			}
		}

		#endregion
	}
}
