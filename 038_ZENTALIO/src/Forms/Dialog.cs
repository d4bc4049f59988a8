/*
 * Gives the ZENTALIO.Forms namespace its own static Dialog facade, so callers never reference the
 * common library directly. Every method passes its arguments unchanged to the same-named method of
 * Common.XForms.Dialog and, where it returns a DialogResult or bool, hands back that call's
 * result. The overloads come in families: message, warning and error dialogs with optional details
 * and a flag that forces details to show; formatted message and error output; and confirmations
 * that return either a DialogResult or a bool.
 */
using System.Windows.Forms;
using Common.XForms;

namespace ZENTALIO.Forms {
    public static class Dialog { 

        /// <summary>
        /// The only method that supplies a value of its own: it shows a plain message by passing
        /// string.Empty as the details argument of MessageDlg.
        /// </summary>
        public static DialogResult InfoDlg(string msg) { // +
            return Common.XForms.Dialog.MessageDlg(msg, string.Empty);
        } // InfoDlg

        public static DialogResult MessageDlg(string msg, string details) { // +
            return Common.XForms.Dialog.MessageDlg(msg, details);
        } // MessageDlg

        public static DialogResult MessageDlg(string msg, string details, bool forceShowDetails) { // +
            return Common.XForms.Dialog.MessageDlg(msg, details, forceShowDetails);
        } // MessageDlg

        public static DialogResult WarningDlg(string msg, string details) { // +
            return Common.XForms.Dialog.WarningDlg(msg, details);
        } // WarningDlg

        public static DialogResult WarningDlg(string msg, string details, bool forceShowDetails) { // +
            return Common.XForms.Dialog.WarningDlg(msg, details, forceShowDetails);
        } // WarningDlg

        public static DialogResult WarningDlg(string msg) { // +
            return Common.XForms.Dialog.WarningDlg(msg);
        } // WarningDlg

        public static DialogResult ErrorDlg(string msg, string details) { // +
            return Common.XForms.Dialog.ErrorDlg(msg, details);
        } // ErrorDlg

        public static DialogResult ErrorDlg(string msg, string details, bool forceShowDetails) { // +
            return Common.XForms.Dialog.ErrorDlg(msg, details, forceShowDetails);
        } // ErrorDlg

        public static DialogResult ErrorDlg(string msg) { // +
            return Common.XForms.Dialog.ErrorDlg(msg);
        } // ErrorDlg

        /// <summary>
        /// The Fmt overloads return nothing, so any result of the library call is dropped; each
        /// passes the format string and its arguments on in the same order.
        /// </summary>
        public static void MessageFmt(string format, object arg0) { // +
            Common.XForms.Dialog.MessageFmt(format, arg0);
        } // MessageFmt

        public static void MessageFmt(string format, object arg0, object arg1) { // +
            Common.XForms.Dialog.MessageFmt(format, arg0, arg1);
        } // MessageFmt

        public static void MessageFmt(string format, object arg0, object arg1, object arg2) { // +
            Common.XForms.Dialog.MessageFmt(format, arg0, arg1, arg2);
        } // MessageFmt

        /// <summary>
        /// The params overload receives its arguments as one object[] and passes that array on as
        /// it is, not expanded into separate arguments.
        /// </summary>
        public static void MessageFmt(string format, params object[] args) { // +
            Common.XForms.Dialog.MessageFmt(format, args);
        } // MessageFmt

        public static void ErrorFmt(string format, object arg0) { // +
            Common.XForms.Dialog.ErrorFmt(format, arg0);
        } // ErrorFmt

        public static void ErrorFmt(string format, object arg0, object arg1) { // +
            Common.XForms.Dialog.ErrorFmt(format, arg0, arg1);
        } // ErrorFmt

        public static void ErrorFmt(string format, object arg0, object arg1, object arg2) { // +
            Common.XForms.Dialog.ErrorFmt(format, arg0, arg1, arg2);
        } // ErrorFmt

        public static void ErrorFmt(string format, params object[] args) { // +
            Common.XForms.Dialog.ErrorFmt(format, args);
        } // ErrorFmt

        /// <summary>
        /// ConfirmDlg hands back the raw DialogResult for callers that must tell the answers apart,
        /// while Confirm and WarningConfirm return the bool the library computes from the answer.
        /// </summary>
        public static DialogResult ConfirmDlg(string text) { // +
            return Common.XForms.Dialog.ConfirmDlg(text);
        } // ConfirmDlg

        public static DialogResult ConfirmDlg(string text, string details) { // +
            return Common.XForms.Dialog.ConfirmDlg(text, details);
        } // ConfirmDlg

        public static bool Confirm(string text, string details) { // +
            return Common.XForms.Dialog.Confirm(text, details);
        } // Confirm

        public static bool Confirm(string text) { // +
            return Common.XForms.Dialog.Confirm(text);
        } // Confirm

        public static bool WarningConfirm(string text, string details) { // +
            return Common.XForms.Dialog.WarningConfirm(text, details);
        } // WarningConfirm

        public static bool WarningConfirm(string text) { // +
            return Common.XForms.Dialog.WarningConfirm(text);
        } // WarningConfirm
    } // Dialog
}
