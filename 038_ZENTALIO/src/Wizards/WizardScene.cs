/*
 * Holds the settings for one wizard step: the frame type to show, its caption, navigation flags
 * and start, run and finish markers, plus a frame and scenario that callers attach later. The
 * constructors chain, each adding one flag, and only the first checks the frame type.
 */
using System;

namespace ZENTALIO.Wizards
{
	public class WizardScene : IWizardScene
	{
		private Type frameType;
		private IWizardFrame frame;
		private IWizardScenario scenario;
		private string caption = string.Empty;
		/// <summary>
		/// Navigation both ways starts enabled; callers turn it off through CanNext and CanPrev.
		/// </summary>
		private bool canNext = true;
		private bool canPrev = true;
		/// <summary>
		/// No constructor sets this, so it stays false until IsStart is assigned.
		/// </summary>
		private bool isStart;
		private bool isRun;
		private bool isFinish;

		public WizardScene(Type frameType, string caption)
		{
			
			// Rejects a null type or one not assignable to IWizardFrame, such as typeof(string),
			// before any field is set.
			if (frameType == null || !typeof(IWizardFrame).IsAssignableFrom(frameType))
			{
				throw new ArgumentOutOfRangeException("frameType", "Parameter can be assigned from IWizardFrame");
			}

			this.frameType = frameType;
			this.caption = caption;
		}
		public WizardScene(Type frameType, string caption, bool isFinish) : this(frameType, caption)
		{
			this.isFinish = isFinish;
		}
		public WizardScene(Type frameType, string caption, bool isFinish, bool isRun) : this(frameType, caption, isFinish)
		{
			this.isRun = isRun;
		}

		#region IWizardScene Members

		public IWizardScenario Scenario
		{
			get
			{
				return scenario;
			}
			set
			{
				scenario = value;
			}
		}

		public Type FrameType
		{
			get
			{
				return frameType;
			}
			set
			{
				frameType = value;
			}
		}

		public IWizardFrame Frame
		{
			get
			{
				return frame;
			}
			set
			{
				frame = value;
			}
		}

		public string Caption
		{
			get
			{
				return caption;
			}
			set
			{
				caption = value;
			}
		}

		public bool CanNext
		{
			get
			{
				return canNext;
			}
			set
			{
				canNext = value;
			}
		}

		public bool CanPrev
		{
			get
			{
				return canPrev;
			}
			set
			{
				canPrev = value;
			}
		}

		public bool IsStart
		{
			get
			{
				return isStart;
			}
			set
			{
				isStart = value;
			}
		}

		public bool IsFinish
		{
			get
			{
				return isFinish;
			}
			set
			{
				isFinish = value;
			}
		}

		public bool IsRun
		{
			get
			{
				return isRun;
			}
			set
			{
				isRun = value;
			}
		}

		#endregion
	}
}
