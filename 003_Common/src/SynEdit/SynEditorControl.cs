/*
 * An editor control built on a rich text box keeps its own undo and redo lists of edits, colours
 * text with per-language regular expressions, and draws marks and line numbers after the box
 * paints. Each user change reaches the TextChanged handler, which diffs the box text against
 * shownText to record one Edit, marks the attached SyntaxDocument modified, and colours the
 * touched lines. Programmatic changes set the shared updating flag so the handler skips them, and
 * they update shownText themselves. colouredLines tracks which lines are already coloured, so each
 * paint colours only newly shown lines. The document and the editor point at each other through
 * Document and Editor, and the document's Text reads the editor's text while they are attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// The box is the editor's own, so these values always follow its current selection.
        /// </summary>
        private readonly TextBoxBase box;

        internal Selection(TextBoxBase box)
        {
            this.box = box;
        }

        /// <summary>
        /// False for an empty selection, when Text would be an empty string.
        /// </summary>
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
    /// A text editor on a rich text box: the document's text with its own undo and redo history,
    /// find, replace and go to line; line numbers in a margin, the caret's line highlighted,
    /// spaces, tabs and line ends marked, and the text coloured by the chosen language.
    /// </summary>
    public class SynEditorControl : UserControl
    {
        /// <summary>
        /// The text box; after it paints, the editor draws its marks over it. It always paints
        /// whole, so the marks are never drawn over marks already on the screen.
        /// </summary>
        private class EditorBox : RichTextBox
        {
            /// <summary>
            /// Set by the editor; while it is null the box paints as a plain rich text box.
            /// </summary>
            internal EventHandler Painted;

            protected override void WndProc(ref Message m)
            {
                // Invalidating before base handling makes this paint cover the whole client area,
                // but only when a Painted handler is attached.
                if (m.Msg == 0x000F && Painted != null)
                    Invalidate();
                base.WndProc(ref m);
                // Raised after base drawing, so the handler's marks go on top of the finished
                // text.
                if (m.Msg == 0x000F && Painted != null)
                    Painted(this, EventArgs.Empty);
            }
        }

        /// <summary>One edit: at Start, Removed gave way to Inserted.</summary>
        private class Edit
        {
            /// <summary>
            /// Character index in the text as it was before the edit; undo and redo replace text
            /// starting here. Removed and Inserted come from Substring, so they are never null, and
            /// a pure insertion has an empty Removed.
            /// </summary>
            internal int Start;
            internal string Removed;
            internal string Inserted;
        }

        private readonly EditorBox box = new EditorBox();
        private readonly Panel margin = new Panel();
        /// <summary>
        /// Oldest first; the last item is the next one to undo. Capped by the document's
        /// MaxUndoBufferSize.
        /// </summary>
        private readonly List<Edit> undoEdits = new List<Edit>();
        /// <summary>
        /// Filled only by Undo; any newly recorded edit empties it.
        /// </summary>
        private readonly List<Edit> redoEdits = new List<Edit>();
        /// <summary>
        /// Indexed by line number and true once a line is coloured; lines at or past Count count as
        /// uncoloured.
        /// </summary>
        private readonly List<bool> colouredLines = new List<bool>();
        private readonly Selection selection;
        private SyntaxDocument document;
        private string findText = string.Empty;
        /// <summary>
        /// The box text as of the last recorded or programmatic change; record diffs the current
        /// text against it, and the TextChanged handler ignores events where the text still equals
        /// it.
        /// </summary>
        private string shownText = string.Empty;
        /// <summary>
        /// True while the editor itself changes the box text or colours, so TextChanged does not
        /// record those changes as edits.
        /// </summary>
        private bool updating;
        private SyntaxLanguage syntax;
        private bool showWhitespace;
        private bool showEOLMarker;
        private bool showLineNumbers;
        private bool highLightActiveLine;
        private Color whitespaceColor = SystemColors.ControlDark;
        private ActiveView activeView;
        private object autoListPosition;
        private string autoListSelectedText;
        private bool autoListVisible;
        private bool copyAsRTF;
        private int infoTipCount;
        private object infoTipPosition;
        private int infoTipSelectedIndex;
        private bool infoTipVisible;
        private LineMarginRender lineMarginRender;
        private bool lockCursorUpdate;
        private bool saved;
        private bool showScopeIndicator;
        private bool smoothScroll;
        private int splitviewH;
        private int splitviewV;
        private Color tabGuideColor;

        public SynEditorControl()
        {
            box.Dock = DockStyle.Fill;
            // Without wrapping, each text line is one box line, which line numbering, the line
            // flags and count all assume.
            box.WordWrap = false;
            box.DetectUrls = false;
            box.AcceptsTab = true;
            // Keeps a find result visibly selected after the find dialog closes, even when the box
            // has no focus.
            box.HideSelection = false;
            box.Font = new Font(FontFamily.GenericMonospace, 9f);
            box.TextChanged += delegate
            {
                // Skips the editor's own changes, text with no document to mark, and events where
                // the text equals shownText, so only real user edits are recorded.
                if (updating || document == null || box.Text == shownText)
                    return;
                record();
                document.Modified = true;
            };
            // After each paint the marks go on top, the margin repaints so its numbers follow
            // scrolling, and any newly shown uncoloured lines are coloured.
            box.Painted += delegate { drawMarks(); margin.Invalidate(); colourShownLines(); };
            // Moving the caret repaints the box so the highlight follows it to the new line.
            box.SelectionChanged += delegate { if (highLightActiveLine) box.Invalidate(); };
            margin.Dock = DockStyle.Left;
            // drawLineNumbers right-aligns the numbers 4 pixels inside this width.
            margin.Width = 48;
            // Hidden until ShowLineNumbers is set.
            margin.Visible = false;
            margin.Paint += delegate (object sender, PaintEventArgs e) { drawLineNumbers(e.Graphics); };
            Controls.Add(box);
            Controls.Add(margin);
            selection = new Selection(box);
        }

        public Selection Selection
        {
            get { return selection; }
        }

        public SyntaxLanguage Syntax
        {
            get { return syntax; }
            // Clears the line flags, so lines are coloured by the new language as they are shown.
            set { syntax = value; recolour(); }
        }

        public bool ShowWhitespace
        {
            get { return showWhitespace; }
            // The repaint raises Painted, which redraws the marks with the new setting.
            set { showWhitespace = value; box.Invalidate(); }
        }

        public bool ShowEOLMarker
        {
            get { return showEOLMarker; }
            set { showEOLMarker = value; box.Invalidate(); }
        }

        public bool ShowLineNumbers
        {
            get { return showLineNumbers; }
            // Only the margin's visibility changes; its numbers repaint each time the box paints.
            set { showLineNumbers = value; margin.Visible = value; }
        }

        public bool HighLightActiveLine
        {
            get { return highLightActiveLine; }
            set { highLightActiveLine = value; box.Invalidate(); }
        }

        public Color WhitespaceColor
        {
            get { return whitespaceColor; }
            set { whitespaceColor = value; box.Invalidate(); }
        }

        public ActiveView ActiveView
        {
            get { return activeView; }
            set { activeView = value; }
        }

        public object AutoListPosition
        {
            get { return autoListPosition; }
            set { autoListPosition = value; }
        }

        public string AutoListSelectedText
        {
            get { return autoListSelectedText; }
            set { autoListSelectedText = value; }
        }

        public bool AutoListVisible
        {
            get { return autoListVisible; }
            set { autoListVisible = value; }
        }

        public bool CopyAsRTF
        {
            get { return copyAsRTF; }
            set { copyAsRTF = value; }
        }

        public int InfoTipCount
        {
            get { return infoTipCount; }
            set { infoTipCount = value; }
        }

        public object InfoTipPosition
        {
            get { return infoTipPosition; }
            set { infoTipPosition = value; }
        }

        public int InfoTipSelectedIndex
        {
            get { return infoTipSelectedIndex; }
            set { infoTipSelectedIndex = value; }
        }

        public bool InfoTipVisible
        {
            get { return infoTipVisible; }
            set { infoTipVisible = value; }
        }

        public LineMarginRender LineMarginRender
        {
            get { return lineMarginRender; }
            set { lineMarginRender = value; }
        }

        public bool LockCursorUpdate
        {
            get { return lockCursorUpdate; }
            set { lockCursorUpdate = value; }
        }

        public bool Saved
        {
            get { return saved; }
            set { saved = value; }
        }

        public bool ShowScopeIndicator
        {
            get { return showScopeIndicator; }
            set { showScopeIndicator = value; }
        }

        public bool SmoothScroll
        {
            get { return smoothScroll; }
            set { smoothScroll = value; }
        }

        public int SplitviewH
        {
            get { return splitviewH; }
            set { splitviewH = value; }
        }

        public int SplitviewV
        {
            get { return splitviewV; }
            set { splitviewV = value; }
        }

        public Color TabGuideColor
        {
            get { return tabGuideColor; }
            set { tabGuideColor = value; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            // Forwarded to the inner box, which fills the control, so right-clicking the text
            // opens the menu.
            get { return box.ContextMenuStrip; }
            set { box.ContextMenuStrip = value; }
        }

        public SyntaxDocument Document
        {
            get { return document; }
            set
            {
                // Unhooks the old document so its Text goes back to its stored text, then hooks
                // the new one; null shows an empty box. Showing the stored text resets the undo
                // and redo history.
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
            // What the box holds now; SyntaxDocument.Text reads this while the document is
            // attached.
            get { return box.Text; }
        }

        /// <summary>Shows a text loaded from outside; the history starts again from it.</summary>
        internal void ShowText(string text)
        {
            // updating stops TextChanged from recording the loaded text as an edit.
            updating = true;
            try
            {
                box.Text = text;
                // The box's own undo is cleared, because Undo and Redo use the editor's lists
                // instead.
                box.ClearUndo();
            }
            finally
            {
                updating = false;
            }
            undoEdits.Clear();
            redoEdits.Clear();
            // Read back from the box so the next diff compares against exactly what the box holds.
            shownText = box.Text;
            recolour();
        }

        /// <summary>
        /// Keeps the change from the text last seen as one edit: the part between the common
        /// start and the common end. A new edit drops what could be redone.
        /// </summary>
        private void record()
        {
            // Example: shownText "abc" and text "abxc" give start 2 and end 1, so Removed is empty
            // and Inserted is "x" at index 2.
            string text = box.Text;
            int start = 0, end = 0;
            while (start < shownText.Length && start < text.Length && shownText[start] == text[start])
                start++;
            // The common suffix is bounded so it never overlaps the prefix: for "aa" becoming
            // "aaa", start is 2 and end stays 0, giving Inserted "a" at index 2.
            while (end < shownText.Length - start && end < text.Length - start && shownText[shownText.Length - 1 - end] == text[text.Length - 1 - end])
                end++;
            Edit edit = new Edit();
            edit.Start = start;
            edit.Removed = shownText.Substring(start, shownText.Length - start - end);
            edit.Inserted = text.Substring(start, text.Length - start - end);
            undoEdits.Add(edit);
            // A limit of 0 or less keeps every edit; otherwise the oldest edit is dropped once the
            // count passes the limit.
            if (document.MaxUndoBufferSize > 0 && undoEdits.Count > document.MaxUndoBufferSize)
                undoEdits.RemoveAt(0);
            redoEdits.Clear();
            shownText = text;
            // Shifts the line flags and colours the changed text.
            edited(start, edit.Removed, edit.Inserted);
        }

        /// <summary>Takes the last edit of one list back (or again) and moves it to the other.</summary>
        private void step(List<Edit> from, List<Edit> to, bool back)
        {
            // With an empty list, Undo or Redo does nothing.
            if (from.Count == 0)
                return;
            Edit edit = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            // Undo swaps the two parts: the box holds Inserted at Start, which is replaced by
            // Removed; Redo does the reverse.
            string removed = back ? edit.Inserted : edit.Removed, inserted = back ? edit.Removed : edit.Inserted;
            updating = true;
            try
            {
                // Selecting removed.Length characters at Start picks exactly the text this edit
                // left, as long as the box text matches the history.
                box.Select(edit.Start, removed.Length);
                box.SelectedText = inserted;
            }
            finally
            {
                updating = false;
            }
            // shownText follows, so the next user edit is diffed from the restored text.
            shownText = box.Text;
            to.Add(edit);
            edited(edit.Start, removed, inserted);
            if (document != null)
                document.Modified = true;
        }

        public void Undo() { step(undoEdits, redoEdits, true); }
        public void Redo() { step(redoEdits, undoEdits, false); }
        public void Cut() { box.Cut(); }
        public void Copy() { box.Copy(); }
        /// <summary>
        /// Only the plain text format is pasted, so no outside formatting or objects enter the box.
        /// </summary>
        public void Paste() { box.Paste(DataFormats.GetFormat(DataFormats.Text)); }
        public void SelectAll() { box.SelectAll(); }

        /// <summary>
        /// Lines are coloured when they are shown (a rich text box colours slowly); a new text or
        /// language leaves every line to be coloured again.
        /// </summary>
        private void recolour()
        {
            colouredLines.Clear();
            // The repaint runs colourShownLines, which colours whatever is now visible.
            box.Invalidate();
        }

        /// <summary>
        /// The lines of an edit: the removed ones leave the list, the inserted ones come in, and
        /// the edited text is coloured at once.
        /// </summary>
        private void edited(int start, string removed, string inserted)
        {
            // Flags after the start line shift; the start line keeps its flag, and colour below
            // marks it again.
            int line = box.GetLineFromCharIndex(start) + 1;
            if (line < colouredLines.Count)
            {
                colouredLines.RemoveRange(line, Math.Min(count(removed), colouredLines.Count - line));
                // Inserted lines get false flags, which colour then sets for the lines it reaches.
                colouredLines.InsertRange(line, new bool[count(inserted)]);
            }
            // Colours from the edit start to the end of the inserted text, widened to whole lines.
            colour(start, start + inserted.Length);
        }

        private static int count(string text)
        {
            // The number of '\n' characters: "a\nb" gives 1 and an empty string gives 0.
            return text.Split('\n').Length - 1;
        }

        /// <summary>Colours the shown lines that are not coloured yet, after the box has painted.</summary>
        private void colourShownLines()
        {
            int first, last;
            visibleRange(out first, out last);
            // Math.Max guards against -1 from GetFirstCharIndexFromLine in visibleRange.
            for (int line = box.GetLineFromCharIndex(Math.Max(0, first)); line <= box.GetLineFromCharIndex(last); line++)
            {
                if (line >= colouredLines.Count || !colouredLines[line])
                {
                    int start = box.GetFirstCharIndexFromLine(line);
                    // Deferred with BeginInvoke so the colouring, which changes the selection and
                    // colours, runs after the paint handler returns. One call colours from the
                    // first uncoloured line to the end of the view, so the loop stops here.
                    BeginInvoke(new MethodInvoker(delegate { colour(start, last); }));
                    return;
                }
            }
        }

        /// <summary>
        /// Colours the whole lines from start to end by the language's rules, later rules over
        /// earlier ones; the selection stays where it was.
        /// </summary>
        private void colour(int start, int end)
        {
            // Without a handle the box cannot map characters to lines, so colouring waits for a
            // later paint.
            if (!box.IsHandleCreated)
                return;
            string text = box.Text;
            // start moves back to the start of its line and end moves forward to its line end or
            // the text end: in "ab\ncd", start 4 becomes 3 and end 4 becomes 5.
            start = start <= 0 ? 0 : text.LastIndexOf('\n', Math.Min(start, text.Length) - 1) + 1;
            end = text.IndexOf('\n', Math.Min(end, text.Length));
            end = end < 0 ? text.Length : end;
            for (int line = box.GetLineFromCharIndex(start); line <= box.GetLineFromCharIndex(end); line++)
            {
                // The list grows with false entries until the line's index exists.
                while (colouredLines.Count <= line)
                    colouredLines.Add(false);
                colouredLines[line] = true;
            }
            // Colouring works by selecting ranges, so the caller's selection is saved here and
            // restored afterwards.
            int selectionStart = box.SelectionStart, selectionLength = box.SelectionLength;
            updating = true;
            try
            {
                box.Select(start, end - start);
                // The range goes back to the default colour first, so text that no longer matches
                // a rule loses its old colour.
                box.SelectionColor = box.ForeColor;
                KeyValuePair<Regex, Color>[] languageRules;
                // NoSyntax and None have no entry, so their range stays in the default colour.
                if (SyntaxRules.TryGetValue(syntax, out languageRules))
                {
                    // Rules run on the range only, and each match index is offset by start to
                    // reach the box text.
                    string part = text.Substring(start, end - start);
                    // Later rules overwrite earlier ones, so in C# a keyword inside a // comment
                    // ends up green.
                    foreach (KeyValuePair<Regex, Color> rule in languageRules)
                    {
                        for (Match match = rule.Key.Match(part); match.Success; match = match.NextMatch())
                        {
                            box.Select(start + match.Index, match.Length);
                            box.SelectionColor = rule.Value;
                        }
                    }
                }
                box.Select(selectionStart, selectionLength);
            }
            finally
            {
                updating = false;
            }
        }

        private static KeyValuePair<Regex, Color> rule(string pattern, Color color)
        {
            // Every pattern is built with Multiline, so ^ and $ match at each line within a
            // coloured range.
            return new KeyValuePair<Regex, Color>(new Regex(pattern, RegexOptions.Multiline), color);
        }

        /// <summary>A few rules for each language; text and no syntax have none.</summary>
        private static readonly Dictionary<SyntaxLanguage, KeyValuePair<Regex, Color>[]> SyntaxRules = new Dictionary<SyntaxLanguage, KeyValuePair<Regex, Color>[]>
        {
            { SyntaxLanguage.Cab, new[] { rule(@"^QSO:.*$", Color.DarkGreen), rule(@"^[A-Z][A-Z0-9-]*:", Color.Blue) } },
            { SyntaxLanguage.ADI, new[] { rule(@"<[^<>]+>", Color.Blue) } },
            { SyntaxLanguage.Ediii, new[] { rule(@"^[A-Za-z]+=", Color.DarkRed), rule(@"^\[[^\]]*\]", Color.Blue) } },
            { SyntaxLanguage.XML, new[] { rule(@"</?[A-Za-z!?][^<>]*>", Color.Blue), rule(@"""[^""<>]*""", Color.DarkRed), rule(@"<!--.*?-->", Color.Green) } },
            { SyntaxLanguage.HTML, new[] { rule(@"</?[A-Za-z!][^<>]*>", Color.Blue), rule(@"""[^""<>]*""", Color.DarkRed), rule(@"<!--.*?-->", Color.Green) } },
            { SyntaxLanguage.CSharp, new[] { rule(@"\b(using|namespace|class|struct|interface|enum|public|private|protected|internal|static|void|int|string|bool|new|return|if|else|for|foreach|while|null|true|false|this)\b", Color.Blue),
                rule(@"""(\\.|[^""\\])*""", Color.DarkRed), rule(@"//.*$", Color.Green) } },
            { SyntaxLanguage.VB, new[] { rule(@"\b(Imports|Namespace|Class|Module|Public|Private|Sub|Function|End|Dim|As|New|Return|If|Then|Else|For|Each|Next|Nothing|True|False|Me)\b", Color.Blue),
                rule(@"""[^""]*""", Color.DarkRed), rule(@"'.*$", Color.Green) } }
        };

        /// <summary>The first and the last character index that the box shows.</summary>
        private void visibleRange(out int first, out int last)
        {
            // first is the start of the line that holds the character at the top-left client
            // point.
            first = box.GetFirstCharIndexFromLine(box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1))));
            // last is the character at the bottom-right point; it is then pushed to the end of its
            // line, or to the text length on the last line.
            last = box.GetCharIndexFromPosition(new Point(box.ClientSize.Width - 1, box.ClientSize.Height - 1));
            int lineEnd = box.Text.IndexOf('\n', Math.Min(Math.Max(last, 0), box.TextLength));
            last = lineEnd < 0 ? box.TextLength : lineEnd;
        }

        /// <summary>The caret's line tinted; spaces, tabs and line ends marked.</summary>
        private void drawMarks()
        {
            // With nothing to draw, no graphics are created.
            if (!highLightActiveLine && !showWhitespace && !showEOLMarker)
                return;
            // Drawn with CreateGraphics over the painted box, so the next full paint erases them.
            using (Graphics graphics = box.CreateGraphics())
            using (Brush brush = new SolidBrush(whitespaceColor))
            {
                int height = box.Font.Height;
                if (highLightActiveLine)
                {
                    int line = box.GetLineFromCharIndex(box.SelectionStart);
                    // Alpha 48 keeps the text readable under the tint, which spans the full client
                    // width.
                    using (Brush tint = new SolidBrush(Color.FromArgb(48, Color.Gold)))
                        graphics.FillRectangle(tint, 0, box.GetPositionFromCharIndex(Math.Max(0, box.GetFirstCharIndexFromLine(line))).Y, box.ClientSize.Width, height);
                }
                // Only the highlight was wanted.
                if (!showWhitespace && !showEOLMarker)
                    return;
                int first, last;
                visibleRange(out first, out last);
                string text = box.Text;
                // Index text.Length is read as a line end, so the last line also gets a pilcrow.
                for (int i = Math.Max(0, first); i <= last && i <= text.Length; i++)
                {
                    char c = i < text.Length ? text[i] : '\n';
                    Point point = box.GetPositionFromCharIndex(i);
                    if (showWhitespace && c == ' ')
                        graphics.FillRectangle(brush, point.X + 3, point.Y + height / 2, 2, 2);
                    else if (showWhitespace && c == '\t')
                        graphics.DrawString("\u2192", box.Font, brush, point);
                    else if (showEOLMarker && c == '\n')
                        graphics.DrawString("\u00B6", box.Font, brush, point);
                }
            }
        }

        /// <summary>The numbers (from 1) of the lines the box shows, beside each line.</summary>
        private void drawLineNumbers(Graphics graphics)
        {
            if (!box.IsHandleCreated)
                return;
            // Numbering starts at the line at the top-left of the box.
            int line = box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1)));
            // Maps box coordinates into the margin: the box's top plus half of the difference
            // between its outer and client heights.
            int offset = box.Top + (box.Height - box.ClientSize.Height) / 2;
            // GetFirstCharIndexFromLine gives -1 past the last line, which ends the loop.
            for (int index = box.GetFirstCharIndexFromLine(line); index >= 0; index = box.GetFirstCharIndexFromLine(++line))
            {
                int y = box.GetPositionFromCharIndex(index).Y + offset;
                // Stops at the first line below the margin.
                if (y > margin.Height)
                    break;
                TextRenderer.DrawText(graphics, (line + 1).ToString(), box.Font, new Rectangle(0, y, margin.Width - 4, box.Font.Height), whitespaceColor, TextFormatFlags.Right);
            }
        }

        /// <summary>Moves the caret to the start of the line (counted from 0) and shows it.</summary>
        public void GotoLine(int line)
        {
            // Clamped to the existing lines; with no lines the upper bound is -1 and the line
            // becomes 0.
            line = Math.Max(0, Math.Min(line, box.Lines.Length - 1));
            box.Select(Math.Max(0, box.GetFirstCharIndexFromLine(line)), 0);
            box.ScrollToCaret();
            box.Focus();
        }

        /// <summary>Selects the next match of the last searched text after the caret, from the top when none is left.</summary>
        public bool FindNext()
        {
            // When nothing has been searched yet, it asks for the text instead.
            if (string.IsNullOrEmpty(findText))
                return ShowFind();
            // Searching from the end of the selection skips the current match, so repeated calls
            // move forward.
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
            // The dialog starts with the selected text, or with the last searched text when
            // nothing is selected.
            string[] values = ask("Find", new string[] { "Find what:" }, new string[] { Selection.IsValid ? Selection.Text : findText });
            // Cancel gives null; that and an empty entry both leave findText unchanged.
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
            // Escape makes the search literal, and doubling each $ keeps the replacement literal.
            // Setting SelectedText over the whole text goes through TextChanged, so the
            // replacement enters the editor's own history.
            box.SelectedText = Regex.Replace(box.Text, Regex.Escape(values[0]), values[1].Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        public void ShowGotoLine()
        {
            // 1-based for the user; GotoLine takes the 0-based line and clamps numbers out of
            // range.
            int current = box.GetLineFromCharIndex(box.SelectionStart) + 1;
            string[] values = ask("Go to line", new string[] { "Line number (1 - " + Math.Max(1, box.Lines.Length) + "):" }, new string[] { current.ToString() });
            int line;
            // Cancel and text that is not a number do nothing.
            if (values != null && int.TryParse(values[0], out line))
                GotoLine(line - 1);
        }

        /// <summary>
        /// Shows a modal dialog with one labelled text box per label, filled from values at the
        /// same index, so values must be at least as long as labels. Returns the texts in label
        /// order, or null unless OK is pressed.
        /// </summary>
        private string[] ask(string caption, string[] labels, string[] values)
        {
            using (Form form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                // 48 pixels for each row plus 40 for the buttons.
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
                // Enter and Esc act as OK and Cancel.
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
        /// <summary>
        /// The text last set on the document; while an editor is attached, edits live in the editor
        /// and are not copied here.
        /// </summary>
        private string text = string.Empty;
        private bool modified;
        private SynEditorControl editor;
        /// <summary>
        /// Read by the editor when it records an edit: 0 or less means no limit.
        /// </summary>
        private int maxUndoBufferSize;
        private int undoStep;

        public event EventHandler ModifiedChanged;

        public SyntaxDocument() { }

        public SyntaxDocument(IContainer container)
        {
            // The container then disposes the document with its other components.
            container.Add(this);
        }

        /// <summary>
        /// Set only by SynEditorControl.Document, which keeps the two links in step.
        /// </summary>
        internal SynEditorControl Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        public int MaxUndoBufferSize
        {
            get { return maxUndoBufferSize; }
            set { maxUndoBufferSize = value; }
        }

        public int UndoStep
        {
            get { return undoStep; }
            set { undoStep = value; }
        }

        /// <summary>
        /// Always the stored text, never the editor's; an editor shows this when the document is
        /// attached.
        /// </summary>
        internal string StoredText
        {
            get { return text; }
        }

        public string Text
        {
            // While attached, this reads the live editor text.
            get { return Editor != null ? Editor.EditedText : text; }
            set
            {
                // Null becomes empty; an attached editor shows the new text and starts its history
                // again.
                text = value ?? string.Empty;
                if (Editor != null)
                    Editor.ShowText(text);
            }
        }

        public string[] Lines
        {
            // Splits on '\n' after folding "\r\n", so "a\r\nb" gives two lines and a trailing line
            // end adds a final empty line.
            get { return Text.Replace("\r\n", "\n").Split('\n'); }
            // Joins with the platform line end and goes through Text, so an attached editor shows
            // the result.
            set { Text = string.Join(Environment.NewLine, value); }
        }

        public bool Modified
        {
            get { return modified; }
            set
            {
                // ModifiedChanged is raised only on a real change, so repeated edits raise it once
                // until Modified is reset.
                if (modified == value)
                    return;
                modified = value;
                if (ModifiedChanged != null)
                    ModifiedChanged(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            // Goes through Text, so an attached editor is emptied and its history restarts.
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
        private Rectangle bounds;

        public Rectangle Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }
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
        /// <summary>
        /// Aliases share their language's value, so a lookup in SyntaxRules by any name finds the
        /// same rules; NoSyntax and None stay separate values.
        /// </summary>
        Text = None,
        HTML,
        Cab,
        /// <summary>
        /// CBR and Cabrillo equal Cab, so an entry for either beside Cab in SyntaxRules would be a
        /// duplicate key.
        /// </summary>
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
            // Setting Syntax clears the line flags, so the editor's text is coloured again in the
            // new language.
            editor.Syntax = language;
        }
    }
}
