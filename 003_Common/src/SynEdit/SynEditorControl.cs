using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.SynEdit.Document;
using Common.SynEdit.Editor;
using Common.SynEdit.Syntax;

namespace Common.SynEdit
{
    /// <summary>
    /// The selected text of an editor.
    /// </summary>
    public class Selection
    {
        private readonly TextBoxBase box;

        internal Selection(TextBoxBase box)
        {
            this.box = box;
        }

        public bool IsValid
        {
            get { return box.SelectionLength > 0; }
        }

        public string Text
        {
            get { return box.SelectedText; }
        }
    }

    /// <summary>
    /// A plain text editor: the document's text in a text box, with undo and redo, find, replace
    /// and go to line. Highlighting, whitespace marks and line numbers are kept as settings only.
    /// </summary>
    public class SynEditorControl : UserControl
    {
        private readonly RichTextBox box = new RichTextBox();
        private SyntaxDocument document;
        private string findText = string.Empty;
        private bool updating;

        public SynEditorControl()
        {
            box.Dock = DockStyle.Fill;
            box.WordWrap = false;
            box.DetectUrls = false;
            box.AcceptsTab = true;
            box.HideSelection = false;
            box.Font = new Font(FontFamily.GenericMonospace, 9f);
            box.TextChanged += delegate
            {
                if (!updating && document != null)
                    document.Modified = true;
            };
            Controls.Add(box);
            Selection = new Selection(box);
        }

        public Selection Selection { get; private set; }
        public SyntaxLanguage Syntax { get; set; }
        public bool ShowWhitespace { get; set; }
        public bool ShowEOLMarker { get; set; }
        public bool ShowLineNumbers { get; set; }
        public bool HighLightActiveLine { get; set; }
        public ActiveView ActiveView { get; set; }
        public object AutoListPosition { get; set; }
        public string AutoListSelectedText { get; set; }
        public bool AutoListVisible { get; set; }
        public bool CopyAsRTF { get; set; }
        public int InfoTipCount { get; set; }
        public object InfoTipPosition { get; set; }
        public int InfoTipSelectedIndex { get; set; }
        public bool InfoTipVisible { get; set; }
        public LineMarginRender LineMarginRender { get; set; }
        public bool LockCursorUpdate { get; set; }
        public bool Saved { get; set; }
        public bool ShowScopeIndicator { get; set; }
        public bool SmoothScroll { get; set; }
        public int SplitviewH { get; set; }
        public int SplitviewV { get; set; }
        public Color TabGuideColor { get; set; }
        public Color WhitespaceColor { get; set; }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return box.ContextMenuStrip; }
            set { box.ContextMenuStrip = value; }
        }

        public SyntaxDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                    document.Editor = null;
                document = value;
                if (document != null)
                    document.Editor = this;
                ShowText(document == null ? string.Empty : document.StoredText);
            }
        }

        internal string EditedText
        {
            get { return box.Text; }
        }

        internal void ShowText(string text)
        {
            updating = true;
            try
            {
                box.Text = text;
                box.ClearUndo();
            }
            finally
            {
                updating = false;
            }
        }

        public void Undo() { box.Undo(); }
        public void Redo() { box.Redo(); }
        public void Cut() { box.Cut(); }
        public void Copy() { box.Copy(); }
        public void Paste() { box.Paste(DataFormats.GetFormat(DataFormats.Text)); }
        public void SelectAll() { box.SelectAll(); }

        /// <summary>Moves the caret to the start of the line (counted from 0) and shows it.</summary>
        public void GotoLine(int line)
        {
            line = Math.Max(0, Math.Min(line, box.Lines.Length - 1));
            box.Select(Math.Max(0, box.GetFirstCharIndexFromLine(line)), 0);
            box.ScrollToCaret();
            box.Focus();
        }

        /// <summary>Selects the next match of the last searched text after the caret, from the top when none is left.</summary>
        public bool FindNext()
        {
            if (string.IsNullOrEmpty(findText))
                return ShowFind();
            int start = box.SelectionStart + box.SelectionLength;
            int index = box.Text.IndexOf(findText, Math.Min(start, box.TextLength), StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
                index = box.Text.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase);
            if (index < 0)
                return false;
            box.Select(index, findText.Length);
            box.ScrollToCaret();
            return true;
        }

        public bool ShowFind()
        {
            string[] values = ask("Find", new string[] { "Find what:" }, new string[] { Selection.IsValid ? Selection.Text : findText });
            if (values == null || values[0].Length == 0)
                return false;
            findText = values[0];
            return FindNext();
        }

        /// <summary>Replaces every match of the text to find.</summary>
        public void ShowReplace()
        {
            string[] values = ask("Replace", new string[] { "Find what:", "Replace with:" }, new string[] { Selection.IsValid ? Selection.Text : findText, string.Empty });
            if (values == null || values[0].Length == 0)
                return;
            findText = values[0];
            box.SelectAll();
            box.SelectedText = System.Text.RegularExpressions.Regex.Replace(box.Text, System.Text.RegularExpressions.Regex.Escape(values[0]),
                values[1].Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public void ShowGotoLine()
        {
            int current = box.GetLineFromCharIndex(box.SelectionStart) + 1;
            string[] values = ask("Go to line", new string[] { "Line number (1 - " + Math.Max(1, box.Lines.Length) + "):" }, new string[] { current.ToString() });
            int line;
            if (values != null && int.TryParse(values[0], out line))
                GotoLine(line - 1);
        }

        private string[] ask(string caption, string[] labels, string[] values)
        {
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(320, 40 + labels.Length * 48);
                TextBox[] boxes = new TextBox[labels.Length];
                for (int i = 0; i < labels.Length; i++)
                {
                    form.Controls.Add(new Label { Text = labels[i], Location = new Point(8, 8 + i * 48), AutoSize = true });
                    boxes[i] = new TextBox { Text = values[i], Location = new Point(8, 26 + i * 48), Width = 304 };
                    form.Controls.Add(boxes[i]);
                }
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, form.ClientSize.Height - 30) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(237, form.ClientSize.Height - 30) };
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return null;
                return Array.ConvertAll(boxes, delegate (TextBox b) { return b.Text; });
            }
        }
    }
}

namespace Common.SynEdit.Document
{
    /// <summary>
    /// The text an editor shows; Modified is set when the text is edited.
    /// </summary>
    public class SyntaxDocument : Component
    {
        private string text = string.Empty;
        private bool modified;

        public event EventHandler ModifiedChanged;

        public SyntaxDocument() { }

        public SyntaxDocument(IContainer container)
        {
            container.Add(this);
        }

        internal SynEditorControl Editor { get; set; }
        public int MaxUndoBufferSize { get; set; }
        public int UndoStep { get; set; }

        internal string StoredText
        {
            get { return text; }
        }

        public string Text
        {
            get { return Editor != null ? Editor.EditedText : text; }
            set
            {
                text = value ?? string.Empty;
                if (Editor != null)
                    Editor.ShowText(text);
            }
        }

        public string[] Lines
        {
            get { return Text.Replace("\r\n", "\n").Split('\n'); }
            set { Text = string.Join(Environment.NewLine, value); }
        }

        public bool Modified
        {
            get { return modified; }
            set
            {
                if (modified == value)
                    return;
                modified = value;
                if (ModifiedChanged != null)
                    ModifiedChanged(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            Text = string.Empty;
        }
    }
}

namespace Common.SynEdit.Editor
{
    public enum ActiveView { TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>
    /// Where the line margin is drawn.
    /// </summary>
    public class LineMarginRender
    {
        public Rectangle Bounds { get; set; }
    }
}

namespace Common.SynEdit.Syntax
{
    /// <summary>
    /// The languages an editor can show; NoSyntax leaves the choice to the file's extension, and
    /// a language may go by two names.
    /// </summary>
    public enum SyntaxLanguage
    {
        NoSyntax,
        None,
        Text = None,
        HTML,
        Cab,
        CBR = Cab,
        Cabrillo = Cab,
        ADI,
        ADIF = ADI,
        Ediii,
        EDIFACT = Ediii,
        XML,
        CSharp,
        VB,
        VBNET = VB
    }

    public static class SynEditorSyntaxLoader
    {
        public static void SetSyntax(SynEditorControl editor, SyntaxLanguage language)
        {
            editor.Syntax = language;
        }
    }
}
