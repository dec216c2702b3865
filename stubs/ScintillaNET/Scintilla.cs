// Stand-in for the ScintillaNET editor control (not served on NuGet; its native Scintilla editor
// does not load under Mono). Own code, written from the IDE's calls: a RichTextBox that keeps its
// own undo and redo history, with Scintilla's positions (indexes into Text), lines, events, call
// tips and zoom. Styles, margins, markers and the lexer settings are kept; the Default style's
// font and colours are applied to the whole text. Selections are set and read through Mono's
// dependable paths (its Select may collapse a selection, and its SelectionLength counts a line end
// as two), and the clipboard holds plain text, as Scintilla's does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : RichTextBox
    {
        private readonly Stack<string> undoStack = new Stack<string>();
        private readonly Stack<string> redoStack = new Stack<string>();
        private string shownText = "";
        private string savePoint = "";
        private bool restoring;
        private char? typedChar;
        private readonly ToolTip callTip = new ToolTip();
        private readonly Timer dwellTimer = new Timer();
        private Point dwellPoint;
        private bool dwelling;
        private int dwellPosition;
        private int zoom;

        public event EventHandler<CharAddedEventArgs> CharAdded;
        public event EventHandler<UpdateUIEventArgs> UpdateUI;
        public event EventHandler<DwellEventArgs> DwellStart;
        public event EventHandler<DwellEventArgs> DwellEnd;
        public event EventHandler<MarginClickEventArgs> MarginClick;
        public event EventHandler<AutoCSelectionEventArgs> AutoCSelection;

        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            HideSelection = false;
            DetectUrls = false;
            ScrollBars = RichTextBoxScrollBars.Both;
            Styles = new StyleCollection();
            Margins = new MarginCollection();
            Markers = new MarkerCollection();
            Lines = new LineCollection(this);
            dwellTimer.Tick += DwellTimer_Tick;
        }

        #region ===文本与位置===
        public new LineCollection Lines { get; private set; }

        public int SelectionEnd
        {
            get { return SelectionStart + SelectionLength; }
        }

        public override int SelectionLength
        {
            get { return SelectedText.Length; }
            set { base.SelectionLength = value; }
        }

        /// <summary>
        /// Collapses the selection first: Mono's own Select keeps the previous length in between
        /// and may end with nothing selected.
        /// </summary>
        public new void Select(int start, int length)
        {
            base.SelectionLength = 0;
            SelectionStart = start;
            if (length > 0) base.SelectionLength = length;
        }

        public int CurrentPosition
        {
            get { return SelectionEnd; }
        }

        public int CurrentLine
        {
            get { return LineFromPosition(CurrentPosition); }
        }

        public int LineFromPosition(int position)
        {
            string text = Text;
            int line = 0;
            for (int i = 0; i < position && i < text.Length; i++)
            {
                if (text[i] == '\n') line++;
            }
            return line;
        }

        public string GetWordFromPosition(int position)
        {
            string text = Text;
            int start = Math.Min(Math.Max(position, 0), text.Length);
            int end = start;
            while (start > 0 && IsWordChar(text[start - 1])) start--;
            while (end < text.Length && IsWordChar(text[end])) end++;
            return text.Substring(start, end - start);
        }

        internal static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        public void SetSel(int anchorPos, int currentPos)
        {
            Select(Math.Min(anchorPos, currentPos), Math.Abs(currentPos - anchorPos));
            RaiseUpdateUI();
        }

        public new void SelectAll()
        {
            Select(0, TextLength);
            RaiseUpdateUI();
        }

        public void SetSelection(int caret, int anchor)
        {
            SetSel(anchor, caret);
        }

        public void ReplaceSelection(string text)
        {
            SelectedText = text;
        }

        /// <summary>
        /// Inserts at a position; a selection after that position moves along with its text.
        /// </summary>
        public void InsertText(int position, string text)
        {
            int start = SelectionStart, length = SelectionLength, before = TextLength;
            Select(position, 0);
            SelectedText = text;
            if (position <= start) start += TextLength - before;
            Select(start, length);
        }

        /// <summary>
        /// Deletes the selection only, as Scintilla does.
        /// </summary>
        public new void Clear()
        {
            SelectedText = "";
        }

        public new void Copy()
        {
            if (SelectionLength > 0) Clipboard.SetText(SelectedText);
        }

        public new void Cut()
        {
            Copy();
            Clear();
        }

        public new void Paste()
        {
            if (CanPaste) ReplaceSelection(Clipboard.GetText());
        }
        #endregion

        #region ===撤销与保存点===
        public new bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public new bool CanRedo
        {
            get { return redoStack.Count > 0; }
        }

        public new bool CanPaste
        {
            get { return !ReadOnly && Clipboard.ContainsText(); }
        }

        public new bool Modified
        {
            get { return Text != savePoint; }
        }

        public new void Undo()
        {
            if (CanUndo) Restore(undoStack, redoStack);
        }

        public new void Redo()
        {
            if (CanRedo) Restore(redoStack, undoStack);
        }

        public void EmptyUndoBuffer()
        {
            undoStack.Clear();
            redoStack.Clear();
            shownText = Text;
            RaiseUpdateUI();
        }

        public void SetSavePoint()
        {
            savePoint = Text;
        }

        /// <summary>
        /// Puts back the text on top of one history, keeping the present text on the other; the
        /// caret goes to the first place where the two differ.
        /// </summary>
        private void Restore(Stack<string> from, Stack<string> to)
        {
            string text = from.Pop();
            to.Push(shownText);
            int caret = 0;
            while (caret < text.Length && caret < shownText.Length && text[caret] == shownText[caret]) caret++;
            restoring = true;
            Text = text;
            restoring = false;
            shownText = Text;
            Select(caret, 0);
            RaiseUpdateUI();
        }
        #endregion

        #region ===事件===
        protected override void OnTextChanged(EventArgs e)
        {
            string text = Text;
            if (!restoring && text != shownText)
            {
                undoStack.Push(shownText);
                redoStack.Clear();
                shownText = text;
            }
            base.OnTextChanged(e);
            // Mono may leave the lines below a multi-line insertion painted as they were.
            Invalidate(true);
            if (typedChar.HasValue && !restoring)
            {
                char c = typedChar.Value;
                typedChar = null;
                CharAdded?.Invoke(this, new CharAddedEventArgs(c));
            }
            RaiseUpdateUI();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            RaiseUpdateUI();
        }

        /// <summary>
        /// Mono raises no SelectionChanged for a selection made with the mouse.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            RaiseUpdateUI();
        }

        private void RaiseUpdateUI()
        {
            UpdateUI?.Invoke(this, new UpdateUIEventArgs());
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            typedChar = (!e.Handled && (e.KeyChar == '\r' || !char.IsControl(e.KeyChar))) ? e.KeyChar : (char?)null;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            typedChar = null;
            base.OnKeyUp(e);
        }

        /// <summary>
        /// Undo, redo, select all, paste, indent and outdent keys go to this control's own
        /// history, selection, clipboard text and lines; the KeyDown handlers (the autocomplete
        /// list) see each key first.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyData == (Keys.Control | Keys.Z)) Undo();
            else if (e.KeyData == (Keys.Control | Keys.Y)) Redo();
            else if (e.KeyData == (Keys.Control | Keys.A)) SelectAll();
            else if (e.KeyData == (Keys.Control | Keys.V)) Paste();
            else if (e.KeyData == Keys.Tab) Indent();
            else if (e.KeyData == (Keys.Shift | Keys.Tab)) Outdent();
            else return;
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == (Keys.Shift | Keys.Tab) || base.IsInputKey(keyData);
        }

        /// <summary>
        /// Tab inserts one indent, or indents every line of a selection that spans lines.
        /// </summary>
        private void Indent()
        {
            string indent = UseTabs ? "\t" : "    ";
            if (LineFromPosition(SelectionStart) == LineFromPosition(SelectionEnd))
            {
                ReplaceSelection(indent);
                return;
            }
            ChangeSelectedLines(line => indent + line);
        }

        /// <summary>
        /// Shift+Tab takes one indent (a tab, or up to four spaces) off the current or selected lines.
        /// </summary>
        private void Outdent()
        {
            ChangeSelectedLines(line =>
            {
                if (line.StartsWith("\t")) return line.Substring(1);
                int spaces = 0;
                while (spaces < 4 && spaces < line.Length && line[spaces] == ' ') spaces++;
                return line.Substring(spaces);
            });
        }

        private void ChangeSelectedLines(Func<string, string> change)
        {
            int first = LineFromPosition(SelectionStart);
            int last = LineFromPosition(SelectionEnd);
            if (last > first && SelectionEnd == Lines[last].Position) last--;
            int start = Lines[first].Position;
            string[] text = Text.Substring(start, Lines[last].EndPosition - start).Split('\n');
            for (int i = 0; i < text.Length; i++)
            {
                if (i < text.Length - 1 || text[i].Length > 0) text[i] = change(text[i]);
            }
            Select(start, Lines[last].EndPosition - start);
            SelectedText = string.Join("\n", text);
            Select(start, SelectionStart - start);
        }

        public int MouseDwellTime { get; set; } = 10000000;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Math.Abs(e.X - dwellPoint.X) + Math.Abs(e.Y - dwellPoint.Y) < 4) return;
            dwellPoint = e.Location;
            if (dwelling)
            {
                dwelling = false;
                DwellEnd?.Invoke(this, new DwellEventArgs(dwellPosition, e.X, e.Y));
            }
            dwellTimer.Stop();
            dwellTimer.Interval = Math.Max(1, MouseDwellTime);
            dwellTimer.Start();
        }

        private void DwellTimer_Tick(object sender, EventArgs e)
        {
            dwellTimer.Stop();
            dwelling = true;
            dwellPosition = GetCharIndexFromPosition(dwellPoint);
            DwellStart?.Invoke(this, new DwellEventArgs(dwellPosition, dwellPoint.X, dwellPoint.Y));
        }
        #endregion

        #region ===函数提示===
        public void CallTipShow(int position, string definition)
        {
            Point p = GetPositionFromCharIndex(position);
            // A tool tip takes "&" for a mnemonic; "&&" shows one "&".
            callTip.Show(definition.Replace("&", "&&"), this, p.X, p.Y + Font.Height + 4);
        }

        public void CallTipCancel()
        {
            callTip.Hide(this);
        }
        #endregion

        #region ===样式与缩放===
        public StyleCollection Styles { get; private set; }
        public MarginCollection Margins { get; private set; }
        public MarkerCollection Markers { get; private set; }

        public int Zoom
        {
            get { return zoom; }
            set
            {
                zoom = value;
                ApplyDefaultStyle();
            }
        }

        public void ZoomIn()
        {
            if (Zoom < 20) Zoom++;
        }

        public void ZoomOut()
        {
            if (Zoom > -10) Zoom--;
        }

        public void StyleResetDefault()
        {
            Styles[Style.Default] = new Style();
        }

        /// <summary>
        /// Every style takes the Default style, and the text shows it.
        /// </summary>
        public void StyleClearAll()
        {
            Styles.CopyDefaultToAll();
            ApplyDefaultStyle();
        }

        private void ApplyDefaultStyle()
        {
            Style style = Styles[Style.Default];
            FontStyle fontStyle = (style.Bold ? FontStyle.Bold : 0) | (style.Italic ? FontStyle.Italic : 0) | (style.Underline ? FontStyle.Underline : 0);
            Font = new Font(style.Font, Math.Max(1, style.Size + Zoom), fontStyle);
            ForeColor = style.ForeColor;
            BackColor = style.BackColor;
        }

        public Lexer Lexer { get; set; }
        private readonly string[] keywordSets = new string[9];
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        private FoldFlags foldFlags;

        public void SetKeywords(int set, string keywords)
        {
            keywordSets[set] = keywords;
        }

        public void SetProperty(string name, string value)
        {
            properties[name] = value;
        }

        public void SetFoldFlags(FoldFlags flags)
        {
            foldFlags = flags;
        }

        public Color AdditionalCaretForeColor { get; set; }
        public Color CaretForeColor { get; set; }
        public Color CaretLineBackColor { get; set; }
        public int CaretLineBackColorAlpha { get; set; }
        public bool CaretLineVisible { get; set; }
        public int CaretPeriod { get; set; }
        public int CaretWidth { get; set; }
        public CaretStyle CaretStyle { get; set; }
        public bool AutoCIgnoreCase { get; set; }
        public int AutoCMaxHeight { get; set; }
        public Order AutoCOrder { get; set; }
        public AutomaticFold AutomaticFold { get; set; }
        public bool EndAtLastLine { get; set; }
        public IndentView IndentationGuides { get; set; }
        public bool UseTabs { get; set; }
        #endregion
    }
}
