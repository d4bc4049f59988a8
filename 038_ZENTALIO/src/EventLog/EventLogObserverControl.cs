/*
 * Mirrors the event log into a read-only text box and serves clipboard and save commands;
 * Initialize and Finalization bracket its subscription to Log, and focus on the text box decides
 * when commands reach it.
 */
using System;
using System.Windows.Forms;
using ZENTALIO.Commands;

namespace ZENTALIO.EventLog
{
	/// <summary>
	/// The Output panel: shows the event log as it is written; Copy, Select all and Save (as text)
	/// work on it while it is active.
	/// </summary>
	public class EventLogObserverControl : UserControl, ILogObserver, ICommandProcessor
	{
		private readonly TextBox textBox = new TextBox();

		public EventLogObserverControl()
		{
			textBox.Multiline = true;
			textBox.ReadOnly = true;
			textBox.WordWrap = false;
			textBox.ScrollBars = ScrollBars.Both;
			textBox.Dock = DockStyle.Fill;
			// Focus entering the box makes this panel the active processor, so Process routes Copy
			// and the rest here; leaving it sends the inactivate message.
			textBox.Enter += delegate { ZENTALIO.Messages.Dispatcher.SendActivateMessage(this); };
			textBox.Leave += delegate { ZENTALIO.Messages.Dispatcher.SendInactivateMessage(this); };
			Controls.Add(textBox);
		}

		public void Initialize()
		{
			Log.RegisterObserver(this);
		}

		public void Finalization()
		{
			Log.UnregisterObserver(this);
		}

		public void LogUpdated(LogEventArgs e)
		{
			switch (e.LogEvent.Kind)
			{
				case LogEventKind.Clear:
					textBox.Clear();
					break;
				// BeginUpdates changes nothing; EndUpdates then rewrites the whole text from the
				// engine's full log instead of appending.
				case LogEventKind.BeginUpdates:
					break;
				case LogEventKind.EndUpdates:
					textBox.Text = e.Engine.EventsToString();
					break;
				default:
					textBox.AppendText(e.LogEvent.Message + Environment.NewLine);
					break;
			}
		}

		public bool IsSupportCommand(CommandKind kind)
		{
			return kind == CommandKind.Copy || kind == CommandKind.SelectAll || kind == CommandKind.Save || kind == CommandKind.SaveAs;
		}

		public void ProcessCommand(Command command)
		{
			switch (command.Kind)
			{
				case CommandKind.Copy:
					textBox.Copy();
					break;
				case CommandKind.SelectAll:
					textBox.SelectAll();
					break;
				case CommandKind.Save:
				// Both save kinds write the same file name, a relative path that resolves against
				// the current directory.
				case CommandKind.SaveAs:
					Log.SaveToFile("Output.txt");
					break;
			}
		}
	}
}
