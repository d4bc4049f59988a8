using System;

namespace ZENTALIO.Core.Action.Reporting {
	/// <summary>
	/// Represents a basic report members.
	/// </summary>
	public class DefaultReportMembers : CustomReportMembers {
	}
}
