/*
 * Base engine for running a tournament action. Fight first runs the one-time initialization hook,
 * then dispatches on the context's action mode to the overridable fight or claim handler. Report,
 * total and defect objects are each made fresh by the action factory and filled from the given
 * action box. Fighters is built lazily by wrapping every tournament member in an action box. The
 * factory comes from GetActionFactory, which subclasses can replace.
 */
namespace ZENTALIO.Core.Action
{
	using System;

	using ZENTALIO.Core.Diagnostics;
	using ZENTALIO.Core.Project;

	public class CustomActionEngine : BaseActionSiteItem, ICustomActionEngine
	{
		private bool initialized;
		private Fighters fighters;

		protected Fighters Fighters
		{
			get
			{
				// The list is built on first access and cached, so members added to the tournament
				// afterwards are not included.
				if (fighters == null)
				{
					fighters = new Fighters();
					Member[] members = Site.Tournament.Members.ToArray();
					if (members.Length > 0)
					{
						IActionBox actionBox;
						foreach (Member member in members)
						{
							actionBox = ActionFactory.CreateActionBox(member);
							// Members for which the factory returns no box are skipped, so
							// Fighters can hold fewer entries than the tournament has members.
							if (actionBox != null)
							{
								fighters.Add(actionBox);
							}
						}
					}
				}
				return fighters;
			}
		}

		/// <summary>
		/// Only this path is guarded by the flag. Calling Initialize directly runs DoInitialize
		/// again each time.
		/// </summary>
		protected void EnsureInitialize()
		{
			if (!initialized)
			{
				Initialize();
			}
		}

		protected ICustomActionFactory ActionFactory
		{
			get { return GetActionFactory(); }
		}

		protected virtual ICustomActionFactory GetActionFactory()
		{
			return Site.ActionFactory;
		}

		public void Initialize()
		{
			DoInitialize();
			// The flag is set only after DoInitialize returns. If the hook throws, the next Fight
			// retries initialization.
			initialized = true;
		}

		protected virtual void DoInitialize()
		{
		}

		public void Fight(IActionBox actionBox, IActionContext context)
		{
			EnsureInitialize();
			switch (context.ActionMode)
			{
				case ActionModeEnum.Fight:
					InternalFight(actionBox, context);
					break;
				case ActionModeEnum.Claim:
					InternalClaim(actionBox, context);
					break;
				default:
					// Any mode other than Fight or Claim is rejected.
					throw new ArgumentOutOfRangeException();
			}
		}

		protected virtual void InternalFight(IActionBox actionBox, IActionContext context)
		{
		}

		protected virtual void InternalClaim(IActionBox actionBox, IActionContext context)
		{
		}

		/// <summary>
		/// Each call asks the factory for a new builder, so results are not shared between calls.
		/// </summary>
		public virtual IActionBoxTextBuilder GetClaim(IActionBox actionBox)
		{
			IActionBoxTextBuilder result = ActionFactory.CreateClaim();
			result.Build(actionBox);
			return result;
		}

		public virtual IActionBoxTextBuilder GetProtocol(IActionBox actionBox)
		{
			IActionBoxTextBuilder result = ActionFactory.CreateProtocol();
			result.Build(actionBox);
			return result;
		}

		public virtual IActionBoxTextBuilder GetUbn(IActionBox actionBox)
		{
			IActionBoxTextBuilder result = ActionFactory.CreateUbn();
			result.Build(actionBox);
			return result;
		}

		public virtual IActionBoxTextBuilder GetBugreport(IActionBox actionBox)
		{
			IActionBoxTextBuilder result = ActionFactory.CreateDefects();
			result.Build(actionBox);
			return result;
		}

		public virtual IActionBoxTotal GetTotal(IActionBox actionBox)
		{
			IActionBoxTotal result = ActionFactory.CreateTotal();
			result.Evaluate(actionBox);
			return result;
		}

		public virtual IDefectoscope GetDefectoscope(IActionBox actionBox)
		{
			IDefectoscope result = ActionFactory.CreateDefectoscope();
			result.Evaluate(actionBox);
			return result;
		}
	}
}
