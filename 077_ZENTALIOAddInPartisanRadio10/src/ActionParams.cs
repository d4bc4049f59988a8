/*
 * Holds the four scoring settings the Referee reads in BeforeFight: band-change limit, CW points,
 * SSB points and the multiplier step. Each starts at its public static default, each setter raises
 * a change notification, and Assign copies them from another ActionParams after the base settings.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using ZENTALIO.Core;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.PartisanRadio10
{
	/// <summary>
	/// Параметры для рефери/биллера
	/// </summary>
	public class ActionParams : DefaultActionParams
	{
		/// <summary>
		/// These defaults also seed the Referee's own fields, so scoring still works when the site
		/// has no ActionParams of this type.
		/// </summary>
		public static readonly int Default_ChangeBandCount = 20;
		public static readonly int Default_PointsCW = 2;
		public static readonly int Default_PointsSSB = 1;
		public static readonly int Default_Multiplier = 1;

		private int changeBandCount = Default_ChangeBandCount;
		private int pointsCW = Default_PointsCW;
		private int pointsSSB = Default_PointsSSB;
		private int multiplier = Default_Multiplier;

		public override void Assign(IActionParams actionParams)
		{
			base.Assign(actionParams);

			// For any other params type only the base settings are copied, and these four keep
			// their current values.
			if (actionParams is ActionParams)
			{
				this.changeBandCount = (actionParams as ActionParams).ChangeBandCount;
				this.pointsCW = (actionParams as ActionParams).PointsCW;
				this.pointsSSB = (actionParams as ActionParams).PointsSSB;
				this.multiplier = (actionParams as ActionParams).Multiplier;
			}
		}

		/* параметры для Conditions судьи (рефери) */
		public int ChangeBandCount { get { return changeBandCount; } set { changeBandCount = value; RaiseChanged(); } }
		public int PointsCW { get { return pointsCW; } set { pointsCW = value; RaiseChanged(); } }
		public int PointsSSB { get { return pointsSSB; } set { pointsSSB = value; RaiseChanged(); } }
		public int Multiplier { get { return multiplier; } set { multiplier = value; RaiseChanged(); } }
	}
}
