/*
 * Wires the contest rules into the host. The environment factory makes the point settings the
 * params type, and the action factory supplies the referee, an adding total and a grouping rule
 * that puts members from one region into an extra standings group with its own caption.
 */
using System;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;
using ZENTALIO.Core.Refbook;
using ZENTALIO.Core.Refbook.RussiaRegion;
using ZENTALIO.Core.Action.Utils;

namespace ZENTALIO.AddIn.R3NOpenTest
{
	public class CustomGroupCondition : IReportGroupCondition
	{
		public string[] GetValues(object item)
		{
			// Only members whose callsign is in region RUS.Костромская_область get the extra "R3N" group; every
			// other item returns null and joins no custom group.
			if ((item is IReportMemberItem) && Referee.isR3N(((IReportMemberItem)item).Callsign))
			{
				return new string[] { "R3N" };
			}
			return null;
		}
		
		public string GetGroupCaption(string value)
		{
			// Any other value gets an empty caption; R3N is the only value GetValues returns.
			if (value.Equals("R3N")) return "Отдельный зачёт: Костромская область";
			return string.Empty;
		}
	}
	
	public class EnvironmentFactory : DefaultEnvironmentFactory
	{
		protected override Type GetActionParamsType()
		{
			return typeof(ActionParams);
		}
	}
	
	public class ActionFactory : DefaultActionFactory
	{
        protected override Type GetRefereeType()
        {
            return typeof(Referee);
        }
        
        public override void PrepareTotal(IActionBoxTotal total)
        {
        	total.Kind = TotalKindEnum.Adding;
        }
        
        protected override Type GetCustomGroupConditionType()
        {
        	return typeof(CustomGroupCondition);
        }
	}
}
