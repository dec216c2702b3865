/*
 * Find and replace for a Scintilla editor, using a tool window built in code in the constructor.
 * Each action turns the find text and the three check boxes into one Regex through MakeRegex, so
 * plain, whole-word and case-sensitive searches all run as regular expressions. The static Find
 * method picks the match, selects it and scrolls to it, and IncrementalSearcher reuses it. Search,
 * Replace and ReplaceAll report their outcome in lblStatus. Scintilla must be set before ShowFind
 * or ShowReplace, because ShowWindow reads its selection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog
{
    /// <summary>
    /// Find and replace on a <see cref="ScintillaNET.Scintilla" /> text area, with its own window.
    /// </summary>
    public class FindReplace : Component
    {
        // Set by the designer; kept for the highlighting of replaced text.
        public bool _lastReplaceHighlight;
        public int _lastReplaceLastLine;
        public bool _lastReplaceMark;

        /// <summary>
        /// These controls are kept as fields so each action can read the current text and options.
        /// ShowWindow also toggles the replace row and the two replace buttons.
        /// </summary>
        private readonly TextBox txtFind = new TextBox();
        private readonly TextBox txtReplace = new TextBox();
        private readonly Label lblReplace = new Label();
        private readonly CheckBox chkMatchCase = new CheckBox();
        private readonly CheckBox chkWholeWord = new CheckBox();
        private readonly CheckBox chkRegex = new CheckBox();
        private readonly Button btnReplace = new Button();
        private readonly Button btnReplaceAll = new Button();
        private readonly Label lblStatus = new Label();

        public FindReplace()
        {
            Window = new Form();
            Window.Text = "查找";
            Window.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Window.ShowInTaskbar = false;
            Window.ClientSize = new Size(430, 150);
            // When the user closes the window, the close is cancelled and the window is hidden
            // instead. The one Window then keeps its entered text for the next ShowWindow. Closes
            // for any other reason go ahead.
            Window.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Window.Hide();
                }
            };
            AddLabel("查找内容：", 10);
            lblReplace.Text = "替换为：";
            lblReplace.SetBounds(8, 38, 70, 20);
            txtFind.SetBounds(80, 8, 230, 20);
            txtReplace.SetBounds(80, 36, 230, 20);
            chkMatchCase.Text = "区分大小写";
            chkMatchCase.SetBounds(8, 66, 100, 20);
            chkWholeWord.Text = "全字匹配";
            chkWholeWord.SetBounds(110, 66, 90, 20);
            chkRegex.Text = "正则表达式";
            chkRegex.SetBounds(200, 66, 110, 20);
            lblStatus.SetBounds(8, 96, 300, 40);
            Window.Controls.AddRange(new Control[] { txtFind, txtReplace, lblReplace, chkMatchCase, chkWholeWord, chkRegex, lblStatus });
            // Making this the AcceptButton lets Enter in either text box run FindNext.
            Window.AcceptButton = AddButton("查找下一个", 6, (s, e) => FindNext());
            AddButton("查找上一个", 34, (s, e) => FindPrevious());
            btnReplace.Text = "替换";
            btnReplace.SetBounds(320, 62, 100, 24);
            btnReplace.Click += (s, e) => Replace();
            btnReplaceAll.Text = "全部替换";
            btnReplaceAll.SetBounds(320, 90, 100, 24);
            btnReplaceAll.Click += (s, e) => ReplaceAll();
            Window.Controls.AddRange(new Control[] { btnReplace, btnReplaceAll });
        }

        private void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.SetBounds(8, y, 70, 20);
            Window.Controls.Add(label);
        }

        /// <summary>
        /// The button is returned so the caller can make it the AcceptButton.
        /// </summary>
        private Button AddButton(string text, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(320, y, 100, 24);
            button.Click += click;
            Window.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Gets or sets the text area that is searched.
        /// </summary>
        public ScintillaNET.Scintilla Scintilla { get; set; }

        /// <summary>
        /// The find and replace window.
        /// </summary>
        public Form Window { get; private set; }

        public void ShowFind()
        {
            ShowWindow(false);
        }

        public void ShowReplace()
        {
            ShowWindow(true);
        }

        /// <summary>
        /// Shows the window, seeded with the selection, with or without the replace controls.
        /// </summary>
        private void ShowWindow(bool replace)
        {
            Window.Text = replace ? "替换" : "查找";
            // In find mode the replace row is hidden but keeps its text.
            lblReplace.Visible = txtReplace.Visible = btnReplace.Visible = btnReplaceAll.Visible = replace;
            lblStatus.Text = "";
            // The selection becomes the find text only when it is non-empty and on a single line.
            // A multi-line selection leaves the previous find text in place.
            if (Scintilla.SelectedText != "" && !Scintilla.SelectedText.Contains("\n"))
            {
                txtFind.Text = Scintilla.SelectedText;
            }
            if (!Window.Visible)
            {
                // The window is shown modeless, with the editor's form as its owner, so it stays
                // in front of that form.
                Window.Show(Scintilla.FindForm());
            }
            Window.Activate();
            txtFind.SelectAll();
            txtFind.Focus();
        }

        private FindOption Options
        {
            get
            {
                // The literal 0 stands for no options set.
                FindOption options = 0;
                if (chkMatchCase.Checked) options |= FindOption.MatchCase;
                if (chkWholeWord.Checked) options |= FindOption.WholeWord;
                if (chkRegex.Checked) options |= FindOption.RegularExpression;
                return options;
            }
        }

        /// <summary>
        /// The search pattern for the text and options, or null for an empty text; an invalid
        /// regular expression throws ArgumentException.
        /// </summary>
        internal static Regex MakeRegex(string text, FindOption options)
        {
            // An empty find text gives null, and callers treat null as "nothing to search".
            if (text == "") return null;
            // Without the regex option the text is escaped, so characters such as '.' or '(' match
            // literally.
            string pattern = (options & FindOption.RegularExpression) != 0 ? text : Regex.Escape(text);
            // Whole-word matching forbids a word character just before and just after the match.
            // The non-capturing group keeps an alternation whole. For example, "ab" becomes
            // (?<!\w)(?:ab)(?!\w), which matches in "x ab." but not in "cab".
            if ((options & FindOption.WholeWord) != 0) pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            return new Regex(pattern, (options & FindOption.MatchCase) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }

        /// <summary>
        /// Finds the next (or previous) match from a position, wrapping around the text once;
        /// selects it and scrolls to it. Returns null when there is none.
        /// </summary>
        internal static Match Find(ScintillaNET.Scintilla scintilla, Regex regex, int from, bool forward, out bool wrapped)
        {
            string text = scintilla.Text;
            Match found = null;
            wrapped = false;
            if (forward)
            {
                // The start is clamped because Regex.Match throws when the start is past the end
                // of the string.
                found = regex.Match(text, Math.Min(from, text.Length));
                if (!found.Success)
                {
                    // If nothing is found from the given position, the search runs again from the
                    // start and reports that it wrapped. For example, in "ab ab" searching for
                    // "ab" from position 5 wraps and finds index 0.
                    wrapped = true;
                    found = regex.Match(text);
                }
            }
            else
            {
                // Searching backward keeps the last match that starts strictly before from. With
                // matches at 0 and 3, from 3 gives index 0. From 0 gives no match, so the search
                // wraps to the last match, at 3.
                MatchCollection all = regex.Matches(text);
                foreach (Match m in all)
                {
                    if (m.Index < from) found = m;
                }
                if (found == null && all.Count > 0)
                {
                    wrapped = true;
                    found = all[all.Count - 1];
                }
            }
            // An unsuccessful Match can only come from the forward path, when even the wrapped
            // search fails.
            if (found == null || !found.Success) return null;
            scintilla.SetSel(found.Index, found.Index + found.Length);
            scintilla.ScrollToCaret();
            return found;
        }

        /// <summary>
        /// Both an empty find text and an invalid pattern give null. The status label tells the
        /// user which case it was, and no exception reaches the button handler.
        /// </summary>
        private Regex CurrentRegex()
        {
            try
            {
                Regex regex = MakeRegex(txtFind.Text, Options);
                if (regex == null) lblStatus.Text = "请输入查找内容。";
                return regex;
            }
            catch (ArgumentException ex)
            {
                lblStatus.Text = "正则表达式有误：" + ex.Message;
                return null;
            }
        }

        private bool Search(bool forward)
        {
            Regex regex = CurrentRegex();
            if (regex == null) return false;
            bool wrapped;
            // Going forward starts from SelectionEnd, so the match already selected is skipped.
            // Going backward starts from SelectionStart, and Find requires a match to start
            // strictly before it.
            Match found = Find(Scintilla, regex, forward ? Scintilla.SelectionEnd : Scintilla.SelectionStart, forward, out wrapped);
            if (found == null)
                lblStatus.Text = "找不到 \"" + txtFind.Text + "\"。";
            else if (wrapped)
                lblStatus.Text = forward ? "已到达文档末尾，从头开始查找。" : "已到达文档开头，从末尾开始查找。";
            else
                lblStatus.Text = "";
            return found != null;
        }

        private bool FindNext()
        {
            return Search(true);
        }

        private bool FindPrevious()
        {
            return Search(false);
        }

        /// <summary>
        /// Replaces the selection when it is a match, then finds the next one.
        /// </summary>
        private void Replace()
        {
            Regex regex = CurrentRegex();
            if (regex == null) return;
            // The selection is replaced only if it is exactly a match. On a first press, or after
            // the user moves the caret, this step just finds the next match. For example, with
            // "ab" selected at 4..6 there is a match at 4 with length 2, so it is replaced.
            Match m = regex.Match(Scintilla.Text, Scintilla.SelectionStart);
            if (m.Success && m.Index == Scintilla.SelectionStart && m.Length == Scintilla.SelectionLength)
            {
                // With the regex option, Result expands substitutions such as $1 in the
                // replacement. Without it, the replacement is inserted as typed.
                Scintilla.ReplaceSelection((Options & FindOption.RegularExpression) != 0 ? m.Result(txtReplace.Text) : txtReplace.Text);
            }
            FindNext();
        }

        private void ReplaceAll()
        {
            Regex regex = CurrentRegex();
            if (regex == null) return;
            string text = Scintilla.Text;
            // The matches are counted before replacing so the status line can report how many
            // there were.
            int count = regex.Matches(text).Count;
            if (count > 0)
            {
                // Without the regex option, each '$' is doubled so Regex.Replace inserts the text
                // literally. For example, "$5" becomes "$$5" and is inserted as "$5".
                string replacement = (Options & FindOption.RegularExpression) != 0 ? txtReplace.Text : txtReplace.Text.Replace("$", "$$");
                // The whole text is selected and replaced with the result in a single
                // ReplaceSelection call.
                Scintilla.SelectAll();
                Scintilla.ReplaceSelection(regex.Replace(text, replacement));
            }
            lblStatus.Text = count > 0 ? "已替换 " + count + " 处。" : "找不到 \"" + txtFind.Text + "\"。";
        }
    }
}
