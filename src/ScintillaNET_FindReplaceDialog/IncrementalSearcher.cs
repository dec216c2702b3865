/*
 * An incremental find box: a text box that searches the target Scintilla while the user types,
 * using FindReplace.MakeRegex and FindReplace.Find with no options (plain text, any case).
 * _searchStart is captured when the control becomes visible. Every edit of the find text searches
 * again from that same point, so the match follows the growing text rather than moving past it.
 * Enter continues after the current selection. The box turns MistyRose whenever nothing matches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET_FindReplaceDialog
{
    /// <summary>
    /// A quick find bar: typing selects the first match from where the search began, Enter finds
    /// the next one and Escape hides the bar.
    /// </summary>
    public class IncrementalSearcher : UserControl
    {
        public TextBox txtFind;
        private readonly Label lblFind = new Label();
        private ScintillaNET.Scintilla _scintilla;
        private int _searchStart;

        public IncrementalSearcher()
            : this(false)
        {
        }

        public IncrementalSearcher(bool toolItem)
        {
            ToolItem = toolItem;
            txtFind = new TextBox();
            lblFind.Text = "查找：";
            lblFind.AutoSize = true;
            lblFind.Location = new Point(3, 6);
            txtFind.SetBounds(45, 2, 200, 20);
            txtFind.TextChanged += txtFind_TextChanged;
            txtFind.KeyDown += txtFind_KeyDown;
            Controls.Add(lblFind);
            Controls.Add(txtFind);
            Size = new Size(250, 25);
        }

        public FindReplace FindReplace { get; set; }

        public bool AutoPosition { get; set; }

        public bool ToolItem { get; set; }

        /// <summary>
        /// Gets or sets the text area to be searched; without one of its own, the FindReplace's.
        /// </summary>
        public ScintillaNET.Scintilla Scintilla
        {
            // The searcher's own editor takes priority. Otherwise it uses the FindReplace's
            // editor, or null when there is neither.
            get { return _scintilla ?? (FindReplace == null ? null : FindReplace.Scintilla); }
            set { _scintilla = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && Scintilla != null)
            {
                // The start is only recorded when the control becomes visible with an editor
                // available. Hiding the control leaves it unchanged.
                _searchStart = Scintilla.SelectionStart;
            }
        }

        private bool Search(int from)
        {
            if (Scintilla == null || txtFind.Text == "") return false;
            bool wrapped;
            // Find wraps around the text, so a match before _searchStart is still found. Find also
            // selects the match and scrolls to it.
            bool found = FindReplace.Find(Scintilla, FindReplace.MakeRegex(txtFind.Text, 0), from, true, out wrapped) != null;
            txtFind.BackColor = found ? SystemColors.Window : Color.MistyRose;
            return found;
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            Search(_searchStart);
        }

        private void txtFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Searching from SelectionEnd skips the match that is selected now.
                Search(Scintilla.SelectionEnd);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Hide();
                if (Scintilla != null) Scintilla.Focus();
            }
            else
            {
                // Other keys return before Handled is set, so they reach the text box as normal
                // typing.
                return;
            }
            // Enter and Escape are consumed here, and SuppressKeyPress stops any KeyPress from
            // following them.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }
}
