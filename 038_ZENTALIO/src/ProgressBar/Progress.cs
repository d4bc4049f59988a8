/*
 * Passes progress updates, resets and show or hide requests to one registered observer; each of
 * these four calls takes one shared lock and does nothing while no observer is set.
 */
using System;
using ZENTALIO.Core.Base;

namespace ZENTALIO.ProgressBar
{
	public static class Progress
	{
		private static object sync = new object();

		private static IProgressObserver m_observer;
		public static void RegisterObserver(IProgressObserver observer) {m_observer = observer;}
		public static void UnregisterObserver(IProgressObserver observer) {m_observer = null;}

		/// <summary>
		/// Because of the shared lock, calls from several threads reach the observer one at a time.
		/// </summary>
		public static void Update(ProgressEventArgs e) {lock(sync) {if (m_observer!=null) m_observer.ProgressChanged(e);}}
		public static void Reset() {lock(sync) {if (m_observer!=null) m_observer.Reset();}}
		public static void Show() {lock(sync) {if (m_observer!=null) m_observer.Show();}}
		public static void Hide() {lock(sync) {if (m_observer!=null) m_observer.Hide();}}
	}
}
