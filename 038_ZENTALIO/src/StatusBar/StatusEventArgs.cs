/*
 * Carries the status engine and the status event it raised to handlers; both are fixed at
 * construction and exposed read-only.
 */
using System;

namespace ZENTALIO.StatusBar
{
	public class StatusEventArgs : EventArgs
	{
		private IStatusEngine engine;
		private IStatusEvent statusEvent;

		public StatusEventArgs(IStatusEngine engine, IStatusEvent statusEvent)
		{
			this.engine = engine;
			this.statusEvent = statusEvent;
		}

		public IStatusEngine Engine
		{
			get
			{
				return engine;
			}
		}

		public IStatusEvent StatusEvent
		{
			get
			{
				return statusEvent;
			}
		}
	}
}
