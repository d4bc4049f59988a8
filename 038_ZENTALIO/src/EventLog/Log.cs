/*
 * Gives the application one static entry point for writing info, warning, error, whitespace and
 * exception events to a single log engine, and for reading them back as text. The engine is
 * created on first use. Every write, clear, batch and read call goes through one shared lock.
 * SaveToFile asks the user for a text file and writes the current event text into it.
 */
using System;
using System.Windows.Forms;

namespace ZENTALIO.EventLog
{
	/// <summary>
	/// События, которые записываются в лог.
	/// </summary>
	public static class Log
	{	
		/// <summary>
		/// Lock object shared by every write, clear, batch and read call below, so those calls run
		/// one at a time across threads.
		/// </summary>
		private static object sync = new object();
		
		private static ILogEngine m_engine;
		
		/// <summary>
		/// Creates the LogEngine the first time any member asks for it and hands back the same
		/// instance afterwards.
		/// </summary>
		private static ILogEngine engine {
			get {
				if (null == m_engine) {
					m_engine = new LogEngine();
				}
				return m_engine;
			}
		}
		
		public static void RegisterObserver(ILogObserver observer) {
			engine.RegisterObserver(observer);
		}
	
		public static void UnregisterObserver(ILogObserver observer) {
			engine.UnregisterObserver(observer);
		}
		
		public static void Clear() {
			lock (sync) {
				engine.Clear();
			}
		}

		/// <summary>
		/// Pairs with EndUpdates; both are forwarded to the engine under the same lock.
		/// </summary>
		public static void BeginUpdates() {
			lock (sync) {
				engine.BeginUpdates();
			}
		}
		
		public static void EndUpdates() {
			lock (sync) {
				engine.EndUpdates();
			}
		}

		public static void WriteWhitespace() {
			lock (sync) {
				engine.WriteEvent(LogEventKind.Whitespace, string.Empty);
			}
		}

		public static void WriteInfo(string message) {
			lock (sync) {
				engine.WriteEvent(LogEventKind.Info, message);
			}
		}

		public static void WriteWarning(string message) {
			lock (sync) {
				engine.WriteEvent(LogEventKind.Warning, message);
			}
		}
		
		public static void WriteError(string message) {
			lock (sync) {
				engine.WriteEvent(LogEventKind.Error, message);
			}
		}
		
		public static void WriteException(Exception e) {
			lock (sync) {
				engine.WriteException(e);
			}
		}
		
		public static void WriteException(Exception e, bool extInfo) {
			lock (sync) {
				engine.WriteException(e, extInfo);
			}
		}

		public static string EventsToString() {
			lock (sync) {
				return engine.EventsToString();
			}
		}
		
		/// <summary>
		/// If the user cancels the dialog nothing is written; otherwise the chosen file is
		/// overwritten with the text EventsToString returns at that moment.
		/// </summary>
		public static void SaveToFile(string fileName) {
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.FileName = fileName;
			saveFileDialog.Filter = "Text|*.txt";
			if (DialogResult.OK == saveFileDialog.ShowDialog()) {
				using (System.IO.StreamWriter stream = new System.IO.StreamWriter(saveFileDialog.FileName)) {
					stream.Write(EventsToString());
				}
			}
		}
	}
}
