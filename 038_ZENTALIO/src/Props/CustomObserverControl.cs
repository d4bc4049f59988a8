/*
 * Serves as the base for property panels that follow whichever object is activated and forward
 * editing commands to overridable hooks. Initialize registers the control with both the message
 * and command dispatchers and then runs DoInitialize. Finalization unregisters it and clears the
 * observer; Dispose does neither. An ActivateMessage whose target is an IPropertiesProvider
 * becomes the observed target. A fixed set of command kinds is mapped to clipboard, select-all and
 * focus hooks, and every command then reaches DoProcessCommand.
 */
using System.Drawing;
using System.Windows.Forms;
using Common.Messages;
using ZENTALIO.Commands;
using ZENTALIO.Messages;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Props
{
	public class CustomObserverControl : UserControl, ZENTALIO.Messages.IMessageListener, Common.Messages.IMessageListener, ZENTALIO.Commands.ICommandProcessor
	{
		private global::System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the provider last observed; an InactivateMessage clears the panel only when its
		/// target is this same reference.
		/// </summary>
		private object currentTarget;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.Name = "CustomObserverControl";
			base.Size = new global::System.Drawing.Size(277, 313);
			base.ResumeLayout(false);
		}

		public CustomObserverControl()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			ZENTALIO.Messages.Dispatcher.Register(this);
			ZENTALIO.Commands.Dispatcher.Register(this);

			DoInitialize();
		}

		public void Finalization()
		{
			ZENTALIO.Messages.Dispatcher.Unregister(this);
			ZENTALIO.Commands.Dispatcher.Unregister(this);

			ClearObserver();
		}

		public void ProcessMessage(Common.Messages.CustomMessage message)
		{
			if (message is ActivateMessage)
			{
				// Targets that are not IPropertiesProvider are ignored, so the previously observed
				// object stays shown.
				IPropertiesProvider provider = ((ActivateMessage)message).Target as IPropertiesProvider;
				if (provider != null)
				{
					currentTarget = provider;
					// Observe is called without a preceding ClearObserver, so an override has to
					// cope with replacing an earlier target itself.
					Observe(provider.PropertiesAdapter);
				}
			}
			else if ((message is InactivateMessage) && (((InactivateMessage)message).Target == currentTarget))
			{
				ClearObserver();
			}
		}

		public bool IsSupportCommand(CommandKind kind)
		{
			return kind == CommandKind.Copy || kind == CommandKind.Cut || kind == CommandKind.Paste || kind == CommandKind.SelectAll || kind == CommandKind.Properties;
		}

		public virtual void ProcessCommand(Command command)
		{
			switch (command.Kind)
			{
				case CommandKind.Cut:
					Cut();
					break;
				case CommandKind.Copy:
					Copy();
					break;
				case CommandKind.Paste:
					Paste();
					break;
				case CommandKind.SelectAll:
					SelectAll();
					break;
				case CommandKind.Properties:
					// The Properties command only moves focus to the panel; TryFocus is public, so
					// other code can call it directly.
					TryFocus();
					break;
				case CommandKind.Undo:
					break;
				case CommandKind.Redo:
					break;
			}

			// This runs for every command kind after the switch, including Undo, Redo and kinds
			// with no case, so subclasses see them all.
			DoProcessCommand(command);
		}

		protected virtual void DoInitialize()
		{
		}

		protected virtual void DoProcessCommand(Command command)
		{
		}

		protected virtual void Observe(ICustomProperties props)
		{
		}

		protected virtual void ClearObserver()
		{
		}

		public virtual void TryFocus()
		{
		}

		protected virtual void Cut()
		{
		}

		protected virtual void Copy()
		{
		}

		protected virtual void Paste()
		{
		}

		protected virtual void SelectAll()
		{
		}
	}
}
