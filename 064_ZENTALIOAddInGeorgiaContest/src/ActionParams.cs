using System;
using ZENTALIO.Core.Action;

namespace ZENTALIO.AddIn.GeorgiaContest
{
	/// <summary>
	/// Action <see cref="IActionParams"/> implementation.
	/// </summary>
	public class ActionParams : DefaultActionParams
	{
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int pointsSameCountry = 1;
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int pointsSameContinent = 2;
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int pointsAnotherContinent = 4;
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int points4L = 8;
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int swlSinglePoints = 1;
		/// <summary>
		/// Value from Total Score calculation.
		/// </summary>
		private int swlDoublePoints = 3;
		/// <summary>
		/// <see cref="PointsSameCountry"/>
		/// </summary>
		public int PointsSameCountry
		{
			get { return pointsSameCountry; }
			set
			{
				pointsSameCountry = value;
				// Every setter raises a change notice so listeners see edits.
				this.RaiseChanged();
			}
		}
		/// <summary>
		/// <see cref="PointsSameContinent"/>
		/// </summary>
		public int PointsSameContinent
		{
			get { return pointsSameContinent; }
			set
			{
				pointsSameContinent = value;
				this.RaiseChanged();
			}
		}
		/// <summary>
		/// <see cref="PointsAnotherContinent"/>
		/// </summary>
		public int PointsAnotherContinent
		{
			get { return pointsAnotherContinent; }
			set
			{
				pointsAnotherContinent = value;
				this.RaiseChanged();
			}
		}
		/// <summary>
		/// <see cref="Points4L"/>
		/// </summary>
		public int Points4L
		{
			get { return points4L; }
			set
			{
				points4L = value;
				this.RaiseChanged();
			}
		}
		/// <summary>
		/// <see cref="SWLSinglePoints"/>
		/// </summary>
		public int SWLSinglePoints
		{
			get { return swlSinglePoints; }
			set
			{
				swlSinglePoints = value;
				this.RaiseChanged();
			}
		}
		/// <summary>
		/// <see cref="SWLDoublePoints"/>
		/// </summary>
		public int SWLDoublePoints
		{
			get { return swlDoublePoints; }
			set
			{
				swlDoublePoints = value;
				this.RaiseChanged();
			}
		}

		#region IActionParams Members

		/// <summary>
		/// <see cref="DefaultActionParams.Assign"/>
		/// </summary>
		public override void Assign(IActionParams actionParams)
		{
			// Copies values only from another ActionParams; any other parameter type leaves these
			// six values as they are.
			base.Assign(actionParams);
			if (actionParams is ActionParams)
			{
				this.pointsSameCountry = (actionParams as ActionParams).PointsSameCountry;
				this.pointsSameContinent = (actionParams as ActionParams).PointsSameContinent;
				this.pointsAnotherContinent = (actionParams as ActionParams).PointsAnotherContinent;
				this.points4L = (actionParams as ActionParams).Points4L;
				this.swlSinglePoints = (actionParams as ActionParams).SWLSinglePoints;
				this.swlDoublePoints = (actionParams as ActionParams).SWLDoublePoints;
			}
		}

		#endregion
	}
}
