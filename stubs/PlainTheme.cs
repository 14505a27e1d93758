// Stand-in for a DockPanelSuite theme package (none is served here, and the library's own default
// theme is internal): DockPanelSuite 3.1.1 throws on every Show until DockPanel.Theme is set. This
// plain theme draws pane captions and tabs in system colours and opens an auto-hidden pane from its
// tab. Drag docking shows no indicators or outline (it is off under Mono).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Factory factory = new Factory();
            Extender.DockPaneStripFactory = factory;
            Extender.DockPaneCaptionFactory = factory;
            Extender.AutoHideStripFactory = factory;
            Extender.AutoHideWindowFactory = factory;
            Extender.DockWindowFactory = factory;
            Extender.DockPaneSplitterControlFactory = factory;
            Extender.WindowSplitterControlFactory = factory;
            Extender.DockIndicatorFactory = factory;
            Extender.DockOutlineFactory = factory;
            Extender.PaneIndicatorFactory = factory;
            Extender.PanelIndicatorFactory = factory;
        }

        private static string TabText(IDockContent content)
        {
            return content.DockHandler.TabText;
        }

        private static void DrawTab(Graphics g, Font font, Rectangle bounds, string text, bool active, bool vertical)
        {
            g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.ControlLight, bounds);
            g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                if (vertical)
                {
                    format.FormatFlags = StringFormatFlags.DirectionVertical;
                }
                g.DrawString(text, font, SystemBrushes.ControlText, bounds, format);
            }
        }

        private class Factory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
            public DockWindow CreateDockWindow(DockPanel panel, DockState state) { return new PlainDockWindow(panel, state); }
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
            public SplitterBase CreateSplitterControl(ISplitterHost host) { return new WindowSplitter(host); }
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return null; }
            public DockOutlineBase CreateDockOutline() { return null; }
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return null; }
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return null; }
        }

        /// <summary>
        /// The window an auto-hidden pane slides out in: the splitter on its inner edge, the pane
        /// in the rest. It is laid out again once the slide is over, since the layout held back
        /// during the slide is not made afterwards under Mono.
        /// </summary>
        private class AutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public AutoHideWindow(DockPanel panel) : base(panel)
            {
                ActiveContentChanged += (sender, e) => PerformLayout();
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                m_splitter.Dock = DockState == DockState.DockLeftAutoHide ? DockStyle.Right
                    : DockState == DockState.DockRightAutoHide ? DockStyle.Left
                    : DockState == DockState.DockTopAutoHide ? DockStyle.Bottom : DockStyle.Top;
                base.OnLayout(e);
                if (ActivePane != null)
                {
                    ActivePane.Bounds = DisplayingRectangle;
                }
            }
        }

        private class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel panel, DockState state) : base(panel, state) { }
        }

        private class WindowSplitter : SplitterBase
        {
            private readonly ISplitterHost host;

            public WindowSplitter(ISplitterHost host)
            {
                this.host = host;
            }

            protected override void StartDrag()
            {
                host.DockPanel.BeginDrag(host, host.DragControl.RectangleToScreen(Bounds));
            }
        }

        private class PaneCaption : DockPaneCaptionBase
        {
            public PaneCaption(DockPane pane) : base(pane) { }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ControlDark : SystemBrushes.Control, ClientRectangle);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Tabs of one pane, left to right. A tool window with a single content shows none.
        /// </summary>
        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane) { }

            protected override int MeasureHeight()
            {
                return Appearance == DockPane.AppearanceStyle.Document || Tabs.Count > 1 ? Font.Height + 8 : 0;
            }

            /// <summary>
            /// Tabs never scroll in this stub, so a tab beyond the strip's width stays out of view;
            /// DockPanelSuite's bundled themes scroll the strip to bring the requested tab into
            /// view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int left = 0;
                foreach (Tab t in Tabs)
                {
                    int width = TextRenderer.MeasureText(TabText(t.Content), Font).Width + 16;
                    if (t == tab)
                    {
                        return new Rectangle(left, 0, width, Height);
                    }
                    left += width;
                }
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                foreach (Tab tab in Tabs)
                {
                    DrawTab(e.Graphics, Font, GetTabBounds(tab), TabText(tab.Content), tab.Content == DockPane.ActiveContent, false);
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Tabs of the auto-hidden panes along each edge; a click on one opens its pane.
        /// </summary>
        private class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] States =
            {
                DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide
            };

            public AutoHideStrip(DockPanel panel) : base(panel) { }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            /// <summary>
            /// Under Mono the strip, which spans the whole panel, covers the docked panes unless it
            /// stays at the back; the panel reorders its windows as panes come and go.
            /// </summary>
            protected override void OnParentChanged(System.EventArgs e)
            {
                base.OnParentChanged(e);
                Control parent = Parent;
                if (parent != null)
                {
                    parent.Layout += (sender, args) =>
                    {
                        if (Parent == parent && parent.Controls.GetChildIndex(this) != parent.Controls.Count - 1)
                        {
                            SendToBack();
                        }
                    };
                }
            }

            private IEnumerable<KeyValuePair<Tab, Rectangle>> TabLayout()
            {
                foreach (DockState state in States)
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int position = vertical ? strip.Top : strip.Left;
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int length = System.Math.Max(60, TextRenderer.MeasureText(TabText(tab.Content), Font).Width + 16);
                            yield return new KeyValuePair<Tab, Rectangle>(tab, vertical
                                ? new Rectangle(strip.Left, position, strip.Width, length)
                                : new Rectangle(position, strip.Top, length, strip.Height));
                            position += length + 2;
                        }
                    }
                }
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout())
                {
                    if (item.Key == tab)
                    {
                        return item.Value;
                    }
                }
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout())
                {
                    if (item.Value.Contains(point))
                    {
                        return item.Key.Content;
                    }
                }
                return null;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                foreach (KeyValuePair<Tab, Rectangle> item in TabLayout())
                {
                    bool vertical = item.Value.Height > item.Value.Width;
                    DrawTab(e.Graphics, Font, item.Value, TabText(item.Key.Content), item.Key.Content == DockPanel.ActiveAutoHideContent, vertical);
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }
    }
}
