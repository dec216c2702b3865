// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015LightTheme, VS2015DarkTheme, VS2015BlueTheme;
// not served on NuGet). Own code on DockPanelSuite's public base classes: documents in a strip of
// tabs showing their titles (the active one marked, a click activates one), tool windows under a
// caption bar with their title and a close button, splitters that resize, plain docking
// indicators, no drag outline, and auto-hide tabs along the edges. The three differ in colours only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2015LightTheme : VS2015ThemeBase
    {
        public VS2015LightTheme()
            : base(Color.FromArgb(238, 238, 242), Color.FromArgb(0, 122, 204), Color.FromArgb(204, 206, 219), Color.White, Color.Black)
        {
        }
    }

    public class VS2015DarkTheme : VS2015ThemeBase
    {
        public VS2015DarkTheme()
            : base(Color.FromArgb(45, 45, 48), Color.FromArgb(0, 122, 204), Color.FromArgb(63, 63, 70), Color.White, Color.FromArgb(241, 241, 241))
        {
        }
    }

    public class VS2015BlueTheme : VS2015ThemeBase
    {
        public VS2015BlueTheme()
            : base(Color.FromArgb(41, 57, 85), Color.FromArgb(255, 242, 157), Color.FromArgb(77, 96, 130), Color.Black, Color.White)
        {
        }
    }

    /// <summary>
    /// The colours of one theme, and every factory of the extender.
    /// </summary>
    public abstract class VS2015ThemeBase : ThemeBase
    {
        protected VS2015ThemeBase(Color background, Color accent, Color inactive, Color accentText, Color text)
        {
            Palette palette = new Palette { Background = background, Accent = accent, Inactive = inactive, AccentText = accentText, Text = text };
            Factories factories = new Factories(palette);
            Extender.DockPaneCaptionFactory = factories;
            Extender.DockPaneStripFactory = factories;
            Extender.AutoHideStripFactory = factories;
            Extender.AutoHideWindowFactory = factories;
            Extender.DockWindowFactory = factories;
            Extender.DockPaneSplitterControlFactory = factories;
            Extender.WindowSplitterControlFactory = factories;
            Extender.DockIndicatorFactory = factories;
            Extender.PaneIndicatorFactory = factories;
            Extender.PanelIndicatorFactory = factories;
            Extender.DockOutlineFactory = factories;
        }
    }

    internal class Palette
    {
        public Color Background, Accent, Inactive, AccentText, Text;
    }

    internal class Factories : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
        DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
        DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory,
        DockPanelExtender.IDockOutlineFactory
    {
        private readonly Palette palette;

        public Factories(Palette palette)
        {
            this.palette = palette;
        }

        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane, palette); }
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane, palette); }
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel, palette); }
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new DockPanel.AutoHideWindowControl(panel); }
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState)
        {
            if (dockState == DockState.Document) Activation.Attach(dockPanel);
            return new PlainDockWindow(dockPanel, dockState);
        }

        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
        public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler); }
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PaneIndicator(palette); }
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PanelIndicator(style, palette); }
        public DockOutlineBase CreateDockOutline() { return new NoOutline(); }
    }

    /// <summary>
    /// Under Mono a docked content (a form that is not top-level) gets no Activated or Deactivate
    /// of its own. They are raised here for documents as for the MDI children of the main window:
    /// for the document whose control gets the focus, or that a tab click (or Show, or Activate)
    /// brings to the front; the focus in a tool window leaves the active document as it is. When
    /// the main window closes, each document gets its FormClosing first, and a Cancel there keeps
    /// the window open.
    /// </summary>
    internal class Activation
    {
        private static readonly Dictionary<DockPanel, Activation> panels = new Dictionary<DockPanel, Activation>();
        private IDockContent active;

        public static void Attach(DockPanel dockPanel)
        {
            Activation activation = new Activation();
            panels[dockPanel] = activation;
            dockPanel.ContentAdded += (sender, e) => activation.Watch(e.Content.DockHandler.Form, e.Content);
            dockPanel.ContentRemoved += (sender, e) =>
            {
                if (activation.active == e.Content) activation.Set(null);
            };
            dockPanel.ParentChanged += (sender, e) =>
            {
                Form main = dockPanel.Parent as Form;
                if (main != null) main.FormClosing += (s, closing) => CloseDocuments(dockPanel, closing);
            };
        }

        private static void CloseDocuments(DockPanel dockPanel, FormClosingEventArgs e)
        {
            // OnFormClosing is protected on Form, so it is reached through reflection, and calling
            // it raises that document form's FormClosing handlers.
            MethodInfo onFormClosing = typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance);
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.MdiFormClosing, e.Cancel);
            foreach (IDockContent document in new List<IDockContent>(dockPanel.Documents))
            {
                // All documents share one argument object that starts with the main window's
                // Cancel value. The first document whose handlers leave Cancel set ends the loop,
                // so the documents after it get no FormClosing at all.
                onFormClosing.Invoke(document.DockHandler.Form, new object[] { closing });
                if (closing.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// A document becomes active when any of its controls, present or added later, gets the focus.
        /// </summary>
        private void Watch(Control control, IDockContent content)
        {
            control.GotFocus += (sender, e) =>
            {
                if (content.DockHandler.DockState == DockState.Document) Set(content);
            };
            control.ControlAdded += (sender, e) => Watch(e.Control, content);
            foreach (Control child in control.Controls) Watch(child, content);
        }

        public static void Set(DockPanel dockPanel, IDockContent content)
        {
            Activation activation;
            if (dockPanel != null && panels.TryGetValue(dockPanel, out activation)) activation.Set(content);
        }

        private void Set(IDockContent content)
        {
            if (content == active) return;
            IDockContent previous = active;
            active = content;
            if (previous != null) previous.OnDeactivate(EventArgs.Empty);
            if (content != null) content.OnActivated(EventArgs.Empty);
        }
    }

    internal class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel dockPanel, DockState dockState)
            : base(dockPanel, dockState)
        {
        }
    }

    /// <summary>
    /// Dragging it resizes the dock window or auto-hide window it belongs to.
    /// </summary>
    internal class WindowSplitter : SplitterBase
    {
        private readonly ISplitterHost host;

        public WindowSplitter(ISplitterHost host)
        {
            this.host = host;
        }

        protected override int SplitterSize
        {
            get { return host.DockPanel.Theme.Measures.SplitterSize; }
        }

        protected override void StartDrag()
        {
            host.DockPanel.BeginDrag(host, ((Control)host).RectangleToScreen(Bounds));
        }
    }

    internal class NoOutline : DockOutlineBase
    {
        protected override void OnShow() { }
        protected override void OnClose() { }
    }

    /// <summary>
    /// The title bar of a tool window pane, with a close button at its right.
    /// </summary>
    internal class PaneCaption : DockPaneCaptionBase
    {
        private readonly Palette palette;

        public PaneCaption(DockPane pane, Palette palette)
            : base(pane)
        {
            this.palette = palette;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        private Rectangle CloseBounds
        {
            get { return new Rectangle(ClientRectangle.Right - Height, 0, Height, Height); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            bool active = DockPane.IsActivated;
            e.Graphics.Clear(active ? palette.Accent : palette.Inactive);
            Color text = active ? palette.AccentText : palette.Text;
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, new Rectangle(4, 0, Width - Height - 4, Height), text, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, "×", Font, CloseBounds, text, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CloseBounds.Contains(e.Location))
            {
                DockPane.CloseActiveContent();
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>
    /// The tabs of a pane: documents always, tool windows when there are two or more.
    /// </summary>
    internal class PaneStrip : DockPaneStripBase
    {
        private readonly Palette palette;
        private IDockContent front;

        public PaneStrip(DockPane pane, Palette palette)
            : base(pane)
        {
            this.palette = palette;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        private bool IsDocument
        {
            get { return Appearance == DockPane.AppearanceStyle.Document; }
        }

        protected override int MeasureHeight()
        {
            return (IsDocument || Tabs.Count > 1) ? Font.Height + 10 : 0;
        }

        /// <summary>
        /// Each tab as wide as its title, all shrunk alike when they do not fit.
        /// </summary>
        private List<Rectangle> TabBounds()
        {
            List<Rectangle> bounds = new List<Rectangle>();
            int[] widths = new int[Tabs.Count];
            int total = 0;
            for (int i = 0; i < Tabs.Count; i++)
            {
                widths[i] = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText, Font).Width + 16;
                total += widths[i];
            }
            int x = 0;
            for (int i = 0; i < Tabs.Count; i++)
            {
                // With title widths of 100 and 50 in a strip 120 wide, the total is 150, so the
                // tabs become 100 * 120 / 150 = 80 and 50 * 120 / 150 = 40; integer division can
                // leave a few pixels unused at the right.
                int w = total > Width && total > 0 ? widths[i] * Width / total : widths[i];
                bounds.Add(new Rectangle(x, 0, w, Height));
                x += w;
            }
            return bounds;
        }

        protected override int HitTest(Point point)
        {
            List<Rectangle> bounds = TabBounds();
            for (int i = 0; i < bounds.Count; i++)
            {
                if (bounds[i].Contains(point)) return i;
            }
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            return TabBounds()[Tabs.IndexOf(tab)];
        }

        public override GraphicsPath GetOutline(int index)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(RectangleToScreen(TabBounds()[index]));
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
            return path;
        }

        /// <summary>
        /// The body is empty in this stub, unlike DockPanelSuite's VS2015 strip, which rearranges
        /// the document tabs so that the given one is shown; here TabBounds shrinks every tab to
        /// fit instead.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content)
        {
        }

        protected override void OnRefreshChanges()
        {
            if (IsDocument && DockPane.ActiveContent != front)
            {
                front = DockPane.ActiveContent;
                if (front != null) Activation.Set(DockPane.DockPanel, front);
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(palette.Background);
            List<Rectangle> bounds = TabBounds();
            for (int i = 0; i < Tabs.Count; i++)
            {
                IDockContent content = Tabs[i].Content;
                bool selected = content == DockPane.ActiveContent;
                bool marked = selected && (DockPane.IsActivated || DockPane.IsActiveDocumentPane);
                Color back = marked ? palette.Accent : selected ? palette.Inactive : palette.Background;
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, bounds[i]);
                }
                TextRenderer.DrawText(e.Graphics, content.DockHandler.TabText, Font, bounds[i], marked ? palette.AccentText : palette.Text,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            using (Pen pen = new Pen(palette.Accent, 2))
            {
                int y = IsDocument ? Height - 1 : 0;
                e.Graphics.DrawLine(pen, 0, y, Width, y);
            }
        }

    }
    internal class AutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };
        private readonly Palette palette;

        public AutoHideStrip(DockPanel panel, Palette palette)
            : base(panel)
        {
            this.palette = palette;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override int MeasureHeight()
        {
            return Font.Height + 8;
        }

        /// <summary>
        /// Every tab with its bounds, laid one after another along its edge.
        /// </summary>
        private List<KeyValuePair<Tab, Rectangle>> TabBounds()
        {
            List<KeyValuePair<Tab, Rectangle>> result = new List<KeyValuePair<Tab, Rectangle>>();
            foreach (DockState state in States)
            {
                Rectangle strip = GetTabStripRectangle(state);
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int offset = 0;
                foreach (Pane pane in GetPanes(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText, Font).Width + 16;
                        Rectangle bounds = vertical
                            ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
                            : new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
                        result.Add(new KeyValuePair<Tab, Rectangle>(tab, bounds));
                        offset += length + 4;
                    }
                }
            }
            return result;
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (KeyValuePair<Tab, Rectangle> item in TabBounds())
            {
                if (item.Value.Contains(point)) return item.Key.Content;
            }
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            foreach (KeyValuePair<Tab, Rectangle> item in TabBounds())
            {
                if (item.Key == tab) return item.Value;
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(palette.Background);
            foreach (KeyValuePair<Tab, Rectangle> item in TabBounds())
            {
                using (SolidBrush brush = new SolidBrush(palette.Inactive))
                {
                    e.Graphics.FillRectangle(brush, item.Value);
                }
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis;
                if (item.Value.Height > item.Value.Width)
                {
                    using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    using (SolidBrush text = new SolidBrush(palette.Text))
                    {
                        e.Graphics.DrawString(item.Key.Content.DockHandler.TabText, Font, text, item.Value, format);
                    }
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, item.Key.Content.DockHandler.TabText, Font, item.Value, palette.Text, flags);
                }
            }
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>
    /// The docking indicator over a pane: a cross of five squares (left, top, right, bottom, fill).
    /// </summary>
    internal class PaneIndicator : Control, DockPanel.IPaneIndicator
    {
        private const int Cell = 24;
        private static readonly KeyValuePair<DockStyle, Point>[] Cells =
        {
            new KeyValuePair<DockStyle, Point>(DockStyle.Top, new Point(1, 0)),
            new KeyValuePair<DockStyle, Point>(DockStyle.Left, new Point(0, 1)),
            new KeyValuePair<DockStyle, Point>(DockStyle.Fill, new Point(1, 1)),
            new KeyValuePair<DockStyle, Point>(DockStyle.Right, new Point(2, 1)),
            new KeyValuePair<DockStyle, Point>(DockStyle.Bottom, new Point(1, 2)),
        };
        private readonly Palette palette;
        private DockStyle status = DockStyle.None;

        public PaneIndicator(Palette palette)
        {
            this.palette = palette;
            Size = new Size(Cell * 3, Cell * 3);
            DisplayingGraphicsPath = new GraphicsPath();
            foreach (KeyValuePair<DockStyle, Point> cell in Cells) DisplayingGraphicsPath.AddRectangle(CellBounds(cell.Value));
            Region = new Region(DisplayingGraphicsPath);
        }

        private static Rectangle CellBounds(Point cell)
        {
            return new Rectangle(cell.X * Cell, cell.Y * Cell, Cell, Cell);
        }

        public GraphicsPath DisplayingGraphicsPath { get; private set; }

        public DockStyle Status
        {
            get { return status; }
            set
            {
                status = value;
                Invalidate();
            }
        }

        public DockStyle HitTest(Point pt)
        {
            Point client = PointToClient(pt);
            foreach (KeyValuePair<DockStyle, Point> cell in Cells)
            {
                if (CellBounds(cell.Value).Contains(client)) return cell.Key;
            }
            return DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (KeyValuePair<DockStyle, Point> cell in Cells)
            {
                IndicatorPainter.Paint(e.Graphics, CellBounds(cell.Value), cell.Key == status, palette);
            }
        }
    }

    /// <summary>
    /// The docking indicator at one edge of the dock panel.
    /// </summary>
    internal class PanelIndicator : Control, DockPanel.IPanelIndicator
    {
        private readonly DockStyle style;
        private readonly Palette palette;
        private DockStyle status = DockStyle.None;

        public PanelIndicator(DockStyle style, Palette palette)
        {
            this.style = style;
            this.palette = palette;
            Size = new Size(24, 24);
        }

        public DockStyle Status
        {
            get { return status; }
            set
            {
                status = value;
                Invalidate();
            }
        }

        public DockStyle HitTest(Point pt)
        {
            return ClientRectangle.Contains(PointToClient(pt)) ? style : DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            IndicatorPainter.Paint(e.Graphics, ClientRectangle, status == style, palette);
        }
    }

    internal static class IndicatorPainter
    {
        public static void Paint(Graphics g, Rectangle bounds, bool hot, Palette palette)
        {
            using (SolidBrush brush = new SolidBrush(hot ? palette.Accent : palette.Inactive))
            using (Pen pen = new Pen(palette.Accent))
            {
                g.FillRectangle(brush, bounds);
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }
}
