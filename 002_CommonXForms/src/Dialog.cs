using System;
using System.Windows.Forms;
using Common.XForms.Properties;

namespace Common.XForms
{
	/// <summary>
	/// Contains high level functions that simplify use of dialog windows.
	/// </summary>
	public static class Dialog
	{
		/// <summary>
		/// Messages the Dlg.
		/// </summary>
		/// <param name="kind">The kind.</param>
		/// <param name="buttons">The buttons.</param>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		/// <param name="caption">The caption.</param>
		/// <param name="forceShowDetails">if set to <c>true</c> [force show details].</param>
		public static DialogResult MessageDlg(MessageBoxKind kind, MessageBoxButtons buttons, string msg, string details, string caption, bool forceShowDetails)
		{
			// Every dialog helper in this class ends here; the other overloads only fill in kind,
			// buttons, caption and the details flag.
			MessageDialogForm dlg = new MessageDialogForm();
			dlg.Kind = kind;
			dlg.Buttons = buttons;
			dlg.Message = msg;
			dlg.Details = details;
			dlg.Caption = caption;
			dlg.ForceShowDetails = forceShowDetails;
			// Blocks until the user closes the window and returns the button pressed.
			return dlg.ExecuteDialog();
		}


		/// <summary>
		/// Messages the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		public static DialogResult MessageDlg(string msg)
		{
			// An empty details string is passed, so the details part stays hidden unless forced.
			return MessageDlg(msg, String.Empty);
		}


		/// <summary>
		/// Messages the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		public static DialogResult MessageDlg(string msg, string details)
		{
			// An empty caption is passed; the title the form shows in that case is set by
			// MessageDialogForm.
			return MessageDlg(MessageBoxKind.Information, MessageBoxButtons.OK, msg, details, String.Empty, false);
		}
		

		/// <summary>
		/// Messages the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		/// <param name="forceShowDetails">if set to <c>true</c> [force show details].</param>
		/// <returns>window result</returns>
		public static DialogResult MessageDlg(string msg, string details, bool forceShowDetails)
		{
			return MessageDlg(MessageBoxKind.Information, MessageBoxButtons.OK, msg, details, String.Empty, forceShowDetails);
		}


		/// <summary>
		/// Warnings the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		public static DialogResult WarningDlg(string msg, string details)
		{
			return MessageDlg(MessageBoxKind.Warning, MessageBoxButtons.OK, msg, details, String.Empty, false);
		}
		

		/// <summary>
		/// Warnings the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		/// <param name="forceShowDetails">if set to <c>true</c> [force show details].</param>
		public static DialogResult WarningDlg(string msg, string details, bool forceShowDetails)
		{
			return MessageDlg(MessageBoxKind.Warning, MessageBoxButtons.OK, msg, details, String.Empty, forceShowDetails);
		}
		

		/// <summary>
		/// Warnings the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		public static DialogResult WarningDlg(string msg)
		{
			return WarningDlg(msg, String.Empty);
		}
		

		/// <summary>
		/// Errors the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		public static DialogResult ErrorDlg(string msg, string details)
		{
			return MessageDlg( MessageBoxKind.Error, MessageBoxButtons.OK, msg, details, String.Empty, false);
		}


		/// <summary>
		/// Errors the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		/// <param name="details">The details.</param>
		/// <param name="forceShowDetails">if set to <c>true</c> [force show details].</param>
		public static DialogResult ErrorDlg(string msg, string details, bool forceShowDetails)
		{
			return MessageDlg( MessageBoxKind.Error, MessageBoxButtons.OK, msg, details, String.Empty, forceShowDetails);
		}
		

		/// <summary>
		/// Errors the Dlg.
		/// </summary>
		/// <param name="msg">The message.</param>
		public static DialogResult ErrorDlg(string msg)
		{
			return ErrorDlg(msg, String.Empty);
		}


		/// <summary>
		/// Messages the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		public static void MessageFmt(string format, object arg0)
		{
			// The Fmt helpers format with string.Format, so braces in the text must be doubled,
			// e.g. "{{0}}", or a FormatException is thrown before any dialog appears. The result
			// is discarded because these show OK-only boxes.
			MessageDlg(string.Format(format, arg0));
		}
		
		/// <summary>
		/// Messages the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		/// <param name="arg1">The arg1.</param>
		public static void MessageFmt(string format, object arg0, object arg1)
		{
			MessageDlg(string.Format(format, arg0, arg1));
		}
		
		/// <summary>
		/// Messages the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		/// <param name="arg1">The arg1.</param>
		/// <param name="arg2">The arg2.</param>
		public static void MessageFmt(string format, object arg0, object arg1, object arg2)
		{
			MessageDlg(string.Format(format, arg0, arg1, arg2));
		}
		
		/// <summary>
		/// Messages the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void MessageFmt(string format, params object[] args)
		{
			// With a null args array string.Format throws ArgumentNullException. A single array
			// argument binds here and fills the placeholders from its elements.
			MessageDlg(string.Format(format, args));
		}
		
		/// <summary>
		/// Errors the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		public static void ErrorFmt(string format, object arg0)
		{
			ErrorDlg(string.Format(format, arg0));
		}
		
		/// <summary>
		/// Errors the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		/// <param name="arg1">The arg1.</param>
		public static void ErrorFmt(string format, object arg0, object arg1)
		{
			ErrorDlg(string.Format(format, arg0, arg1));
		}
		
		/// <summary>
		/// Errors the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arg0">The arg0.</param>
		/// <param name="arg1">The arg1.</param>
		/// <param name="arg2">The arg2.</param>
		public static void ErrorFmt(string format, object arg0, object arg1, object arg2)
		{
			ErrorDlg(string.Format(format, arg0, arg1, arg2));
		}
		
		/// <summary>
		/// Errors the FMT.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		public static void ErrorFmt(string format, params object[] args)
		{
			// Error messages built here always go out with empty details, so the details part is
			// never forced open.
			ErrorDlg(string.Format(format, args));
		}


		/// <summary>
		/// Confirms the Dlg.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>window result</returns>
		public static DialogResult ConfirmDlg(string text)
		{
			return ConfirmDlg(text, string.Empty);
		}
		
		/// <summary>
		/// Confirms the Dlg.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="details">The details.</param>
		/// <returns>window result</returns>
		public static DialogResult ConfirmDlg(string text, string details)
		{
			// Three buttons are offered, so callers must handle Cancel as well as No; closing with
			// Escape may also end with Cancel.
			return MessageDlg(MessageBoxKind.Question, MessageBoxButtons.YesNoCancel,
				text, details, Properties.Resources.MessageDialogForm_Text_Confirmation, false);
		}

		/// <summary>
		/// Confirms the specified text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="details">The details.</param>
		public static bool Confirm(string text, string details)
		{
			// Only Yes counts as consent; No, Cancel and closing the window all give false, so a
			// dismissed prompt never confirms.
			return ConfirmDlg(text, details) == DialogResult.Yes;
		}

		/// <summary>
		/// Confirms the specified text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>true, if the confirmation is true</returns>
		public static bool Confirm(string text)
		{
			return Confirm(text, string.Empty);
		}
		
		/// <summary>
		/// Warnings the confirm.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="details">The details.</param>
		/// <returns>true, if the confirmation is true</returns>
		public static bool WarningConfirm(string text, string details)
		{
			// Same Yes-only rule as Confirm, but with a warning icon and the attention caption for
			// risky actions.
			return MessageDlg(MessageBoxKind.Warning, MessageBoxButtons.YesNoCancel,
				text, details, Properties.Resources.MessageDialogForm_Text_Attention, false) == DialogResult.Yes;
		}

		
		/// <summary>
		/// Warnings the confirm.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>true, if the confirmation is true</returns>
		public static bool WarningConfirm(string text)
		{
			return WarningConfirm(text, string.Empty);
		}
	}
}
