/*
 * Filters diagnoses. An `ActionDiagnose` passes only if its visibility is in the configured set.
 * Any other diagnosis falls back to the base type check.
 */
using System;

namespace ZENTALIO.Core.Diagnostics
{
	public class ActionDiagnoseCondition : DiagnoseTypeCondition
	{		
		private ActionDiagnoseVisibility[] visibilities;

		private ActionDiagnoseCondition()
			: base(typeof(ActionDiagnose))
		{ }

		public static IDiagnoseCondition Create(ActionDiagnoseVisibility[] visibilities)
		{
			ActionDiagnoseCondition cond = new ActionDiagnoseCondition();
			cond.visibilities = visibilities;
			return cond;
		}

		/// <summary>
		/// The single-visibility overload always includes `All`, so diagnoses marked `All` pass
		/// alongside the given visibility.
		/// </summary>
		public static IDiagnoseCondition Create(ActionDiagnoseVisibility visibility)
		{
			return Create(new ActionDiagnoseVisibility[] { ActionDiagnoseVisibility.All, visibility });
		}

		public override bool IsApprove(IDiagnose diag)
		{			
			if (diag is ActionDiagnose)
				return contains(((ActionDiagnose)diag).Visibility);

			return base.IsApprove(diag);
		}

		/// <summary>
		/// Linear scan using `Equals`. A null array approves no `ActionDiagnose`.
		/// </summary>
		private bool contains(ActionDiagnoseVisibility visibility)
		{
			if (visibilities != null)
				for (int i = 0; i < visibilities.Length; i++)
					if (visibilities[i].Equals(visibility))
						return true;

			return false;
		}
	}
}
