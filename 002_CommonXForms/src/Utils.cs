/*
 * Static helpers for DevExpress editors and docking: fitting a memo's scroll bar to its text,
 * emptiness checks on editor text, and saving or restoring a dock layout as a binary value in an
 * IRegistryKey.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using Common.Registry;

namespace Common.XForms
{
	public static class Utils
	{
		/// <summary>
		/// Measures the text at the editor's width with no height limit, wrapping only when
		/// WordWrap is on, and never below one font line. For example, a needed height of 39
		/// against an editor 30 high turns the vertical bar on.
		/// </summary>
		public static void PropagateScrollBar(MemoEdit memoEdit)
		{
			Size size = new Size(memoEdit.Width, 0);
			TextFormatFlags flags = memoEdit.Properties.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.Default;

			Size needSize = TextRenderer.MeasureText(memoEdit.Text, memoEdit.Font, size, flags);
			needSize.Height = Math.Max(needSize.Height, memoEdit.Font.Height);

			if (needSize.Height > memoEdit.Height)
			{
				memoEdit.Properties.ScrollBars = ScrollBars.Vertical;
				return;
			}
			memoEdit.Properties.ScrollBars = ScrollBars.None;
		}

		public static bool IsEmpty(TextEdit edit)
		{
			return Common.Utils.IsEmpty(edit.Text);
		}

		public static bool IsEmpty(MemoEdit memo)
		{
			return Common.Utils.IsEmpty(memo.Text);
		}

		public static void WriteDockManagerLayout(DockManager dockManager, IRegistryKey key, string name)
		{
			MemoryStream stream = new MemoryStream();
			dockManager.SaveLayoutToStream(stream);
			
			key.WriteBinary(name, stream.ToArray());
		}

		public static void ReadDockManagerLayout(DockManager dockManager, IRegistryKey key, string name)
		{
			byte[] bytes = key.ReadBinary(name);
			
			// A missing value leaves the current layout untouched.
			if (bytes == null)
				return;

			MemoryStream stream = new MemoryStream();
			stream.Write(bytes, 0, bytes.Length);
			// Rewinding is needed because the restore would otherwise start reading at the end of
			// the stream.
			stream.Position = 0;
			dockManager.RestoreLayoutFromStream(stream);
		}
	}
}
