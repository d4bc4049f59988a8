using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.TormeTra
{
	/// <summary>
	/// TormeTra action params
	/// </summary>
	public class ActionParams : DefaultActionParams
	{
		/// <summary>
		/// Score values
		/// </summary>
		public int Points
		{
			get
			{
				return points;
			}
			set
			{
				points = value;
				RaiseChanged();
			}
		}

		/// <summary>
		/// Duplicate values
		/// </summary>
		public int DuplicateMinutes
		{
			get
			{
				return duplicateMinutes;
			}
			set
			{
				duplicateMinutes = value;
				RaiseChanged();
			}
		}

		/// <summary>
		/// Assign from action params that are of the type TormeTra Action Params
		/// </summary>
		/// <param name="actionParams">Action params to assign from</param>
		public override void Assign(IActionParams actionParams)
		{
			// Base fields are copied first; points and minutes only when the source is the same
			// type, otherwise both keep their current values.
			base.Assign (actionParams);
			if (actionParams is ActionParams)
			{
				this.points = ((ActionParams)actionParams).Points;
				this.duplicateMinutes = ((ActionParams)actionParams).DuplicateMinutes;
			}
		}

		#region Fields

		/// <summary>
		/// Defaults used until assigned: two points per contact, five-minute repeat window.
		/// </summary>
		private int points = 2;
		private int duplicateMinutes = 5;

		#endregion
	}
}
