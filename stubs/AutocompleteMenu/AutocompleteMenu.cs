// Stand-in for AutocompleteMenu-ScintillaNET (namespace AutocompleteMenuNS; not served on NuGet).
// Own code, written from the IDE's calls: once MinFragmentLength word characters stand before the
// caret and AppearInterval ms have passed, a list of the items whose Text starts with that fragment
// (any case) opens below the caret. Up and Down move, Enter, Tab or a double-click puts the item's
// Text in place of the fragment, Escape or a non-word character closes it. Every editor it is
// given stays served until it is disposed; the list shows in the one the user types in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ScintillaNET;

namespace AutocompleteMenuNS
{
    public class AutocompleteItem
    {
        public string Text { get; set; }
        public string MenuText { get; set; }
        public string ToolTipTitle { get; set; }
        public string ToolTipText { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
    }

    public class Colors
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
        public Color SelectedForeColor { get; set; } = Color.White;
        public Color SelectedBackColor { get; set; } = Color.SteelBlue;
        public Color SelectedBackColor2 { get; set; } = Color.SteelBlue;
        public Color HighlightingColor { get; set; } = Color.Orange;
    }

    /// <summary>
    /// Points the menu at one Scintilla editor.
    /// </summary>
    public class ScintillaWrapper
    {
        public ScintillaWrapper(Scintilla target)
        {
            Target = target;
        }

        public Scintilla Target { get; private set; }
    }

    public class AutocompleteMenu : Component
    {
        private readonly List<AutocompleteItem> items = new List<AutocompleteItem>();
        private readonly ListBox list = new ListBox();
        private readonly Timer timer = new Timer();
        private readonly ToolTip toolTip = new ToolTip();
        private ScintillaWrapper wrapper;
        private Scintilla target;
        private int fragmentStart;

        public AutocompleteMenu()
        {
            list.Visible = false;
            list.TabStop = false;
            list.IntegralHeight = false;
            list.DrawMode = DrawMode.OwnerDrawFixed;
            list.DrawItem += List_DrawItem;
            list.SelectedIndexChanged += (s, e) => ShowToolTip();
            list.DoubleClick += (s, e) => Apply();
            timer.Tick += Timer_Tick;
        }

        public int AppearInterval { get; set; } = 500;
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }
        public int MinFragmentLength { get; set; } = 2;
        public Colors Colors { get; } = new Colors();
        public Size MaximumSize { get; set; } = new Size(180, 200);

        /// <summary>
        /// The editor given last; the editors given before it stay served too.
        /// </summary>
        public ScintillaWrapper TargetControlWrapper
        {
            get { return wrapper; }
            set
            {
                wrapper = value;
                if (wrapper != null)
                {
                    wrapper.Target.KeyDown += Target_KeyDown;
                    wrapper.Target.KeyPress += Target_KeyPress;
                    wrapper.Target.TextChanged += Target_TextChanged;
                    wrapper.Target.Disposed += Target_Disposed;
                }
            }
        }

        public void AddItem(AutocompleteItem item)
        {
            items.Add(item);
        }

        public void SetAutocompleteItems(IEnumerable<AutocompleteItem> items)
        {
            this.items.Clear();
            this.items.AddRange(items);
        }

        private void Target_Disposed(object sender, EventArgs e)
        {
            Scintilla edit = (Scintilla)sender;
            edit.KeyDown -= Target_KeyDown;
            edit.KeyPress -= Target_KeyPress;
            edit.TextChanged -= Target_TextChanged;
            edit.Disposed -= Target_Disposed;
            if (edit == target)
            {
                Close();
                target = null;
            }
        }

        private void Target_TextChanged(object sender, EventArgs e)
        {
            if (sender != target) Close();
            target = (Scintilla)sender;
            timer.Stop();
            timer.Interval = Math.Max(1, AppearInterval);
            timer.Start();
        }

        private void Target_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_') Close();
        }

        private void Target_KeyDown(object sender, KeyEventArgs e)
        {
            if (!list.Visible || sender != target) return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (list.SelectedIndex > 0) list.SelectedIndex--;
                    break;
                case Keys.Down:
                    if (list.SelectedIndex < list.Items.Count - 1) list.SelectedIndex++;
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    Apply();
                    break;
                case Keys.Escape:
                    Close();
                    break;
                default:
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Looks at the word before the caret and opens, refills or closes the list.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            if (target == null || !target.Focused) return;
            string text = target.Text;
            int caret = Math.Min(target.CurrentPosition, text.Length);
            int start = caret;
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '_')) start--;
            string fragment = text.Substring(start, caret - start);
            list.Items.Clear();
            if (target.SelectionLength == 0 && fragment.Length >= MinFragmentLength)
            {
                foreach (AutocompleteItem item in items)
                {
                    if (item.Text.StartsWith(fragment, StringComparison.OrdinalIgnoreCase)) list.Items.Add(item);
                }
            }
            if (list.Items.Count == 0)
            {
                Close();
                return;
            }
            fragmentStart = start;
            // Shown in the main window, which outlives each editor's window.
            Control host = target.TopLevelControl;
            list.Font = Font ?? target.Font;
            list.ItemHeight = Math.Max(list.Font.Height, 18);
            list.BackColor = Colors.BackColor;
            list.Size = new Size(MaximumSize.Width, Math.Min(MaximumSize.Height, list.ItemHeight * list.Items.Count + 4));
            Point caretPoint = target.GetPositionFromCharIndex(caret);
            list.Location = host.PointToClient(target.PointToScreen(new Point(caretPoint.X, caretPoint.Y + target.Font.Height + 2)));
            if (list.Parent != host) host.Controls.Add(list);
            list.Visible = true;
            list.BringToFront();
            list.SelectedIndex = 0;
        }

        private void Apply()
        {
            AutocompleteItem item = list.SelectedItem as AutocompleteItem;
            if (item == null) return;
            target.SetSel(fragmentStart, target.CurrentPosition);
            target.ReplaceSelection(item.Text);
            Close();
            target.Focus();
        }

        private void Close()
        {
            timer.Stop();
            if (!list.Visible) return;
            list.Visible = false;
            toolTip.Hide(list);
        }

        private void ShowToolTip()
        {
            AutocompleteItem item = list.SelectedItem as AutocompleteItem;
            if (item == null || !list.Visible) return;
            toolTip.ToolTipTitle = item.ToolTipTitle ?? "";
            toolTip.Show(item.ToolTipText ?? "", list, list.Width + 2, (list.SelectedIndex - list.TopIndex) * list.ItemHeight);
        }

        private void List_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            AutocompleteItem item = (AutocompleteItem)list.Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            // A selected row here is filled with SelectedBackColor alone, and SelectedBackColor2
            // is never drawn. AutocompleteMenu instead paints the selected row with a gradient
            // between SelectedBackColor2 and SelectedBackColor.
            using (Brush back = new SolidBrush(selected ? Colors.SelectedBackColor : Colors.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            int x = e.Bounds.X + 2;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                e.Graphics.DrawImage(ImageList.Images[item.ImageIndex], x, e.Bounds.Y + 1, 16, 16);
            }
            x += 20;
            TextRenderer.DrawText(e.Graphics, item.MenuText ?? item.Text, list.Font, new Point(x, e.Bounds.Y + 1), selected ? Colors.SelectedForeColor : Colors.ForeColor);
        }
    }
}
