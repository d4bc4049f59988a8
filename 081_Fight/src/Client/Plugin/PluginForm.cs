/*
 * Stores the points awarded per QSO for CW and for every other mode, starting from public
 * defaults, and raises a change notice whenever either property is set.
 */
using System.Windows.Forms;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.R3NOpenTest
{
	/// <summary>
	/// UI plugin fields.
	/// </summary>
	public class ActionParams : DefaultActionParams
	{
		public static readonly int Default_PointsCW = 			5;
		public static readonly int Default_PointsSSB = 			3;
		
		private int pointsCW = 		  			Default_PointsCW;
		private int pointsSSB = 		  		Default_PointsSSB;
		
		public int PointsCW
        {
			get {  return pointsCW;  }
			set {  pointsCW = value; RaiseChanged();}
        }
		
		public int PointsSSB {
			get {  return pointsSSB; }
			set {  pointsSSB = value; RaiseChanged();}
		}
		
		public override void Assign(IActionParams actionParams)
        {
			base.Assign(actionParams);
			// Another params type gets only the base copy and keeps these points; this copy writes
			// the fields directly, so it raises no change notice.
			if (actionParams is ActionParams)
            {
				pointsCW = ((ActionParams)actionParams).PointsCW;
				pointsSSB = ((ActionParams)actionParams).PointsSSB;
            }
        }
	}
}
