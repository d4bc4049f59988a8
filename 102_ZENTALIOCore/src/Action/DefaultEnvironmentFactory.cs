using System;

namespace ZENTALIO.Core.Action {
	/// <summary>
	/// Represents a basic simple implementation of environment factory to create default environment objects. 
	/// </summary>
	public class DefaultEnvironmentFactory : CustomFactory, IEnvironmentFactory {
		/// <summary>
		/// Creates a new instance of default action params.
		/// </summary>
		/// <returns>A new instance of default action params object.</returns>
		public virtual IActionParams CreateActionParams() {
			// Subclasses change the concrete params type by overriding GetActionParamsType, not
			// this method.
			IActionParams ret = (IActionParams)base.CreateItem(this.GetActionParamsType(), typeof(IActionParams));
			// Runs on every params object created here, after creation and before it reaches the
			// caller.
			this.PrepareActionParams(ret);
			return ret;
		}

		/// <summary>
		/// Sets some additional action params before returning to caller of CreateActionParams() method in IEnvironmentFactory implementation.
		/// </summary>
		/// <param name="actionParams">A created action params.</param>
		public virtual void PrepareActionParams(IActionParams actionParams) { }

		/// <summary>
		/// Gets the type of default action params.
		/// </summary>
		/// <returns>Type of action params.</returns>
		protected virtual Type GetActionParamsType() {
			return typeof(DefaultActionParams);
		}
	}
}
