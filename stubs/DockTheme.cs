// Stand-in for the missing DockPanelSuite theme package. DockPanelSuite 3.1.1 shows no DockContent until
// DockPanel.Theme is a theme derived from ThemeBase (its own default theme is refused). This small theme keeps
// the library's default factories (splitters, dock windows, drag indicators) and adds a document tab strip,
// an auto-hide strip with clickable edge tabs, an auto-hide window that lays out its pane and a pane caption,
// drawn in plain system colours so that they also work under Mono.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace test_program_for_Falcon
{
    public class DockTheme : ThemeBase
    {
        public DockTheme()
        {
            // 库的默认主题里能用的工厂照搬
            using (DockPanel panel = new DockPanel())
            {
                DockPanelExtender d = panel.Theme.Extender;
                Extender.DockWindowFactory = d.DockWindowFactory;
                Extender.WindowSplitterControlFactory = d.WindowSplitterControlFactory;
                Extender.DockPaneSplitterControlFactory = d.DockPaneSplitterControlFactory;
                Extender.DockIndicatorFactory = d.DockIndicatorFactory;
                Extender.DockOutlineFactory = d.DockOutlineFactory;
                Extender.PaneIndicatorFactory = d.PaneIndicatorFactory;
                Extender.PanelIndicatorFactory = d.PanelIndicatorFactory;
            }
            Factory f = new Factory();
            Extender.DockPaneStripFactory = f;
            Extender.DockPaneCaptionFactory = f;
            Extender.AutoHideStripFactory = f;
            Extender.AutoHideWindowFactory = f;
        }

        private class Factory : DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PaneStrip(pane); }
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PaneCaption(pane); }
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }
        }

        /// <summary>窗格的标签条：标签从左到右排开，点击切换</summary>
        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            /// <summary>
            /// The body is empty. The library's own strips scroll the selected tab into view. Here
            /// tabs past the strip's width are never scrolled into sight.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 2;
                foreach (Tab t in Tabs)
                {
                    int w = TextRenderer.MeasureText(t.Content.DockHandler.TabText, Font).Width + 16;
                    if (t.Content == tab.Content)
                        return new Rectangle(x, 2, w, Height - 2);
                    x += w + 1;
                }
                return Rectangle.Empty;
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                }
                return -1;
            }

            /// <summary>
            /// The index is ignored. The drag outline is always the whole pane on screen, with no
            /// tab shape. The library's own strips outline the tab as well.
            /// </summary>
            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
                return path;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.ControlLight);
                foreach (Tab tab in Tabs)
                {
                    Rectangle r = GetTabBounds(tab);
                    e.Graphics.FillRectangle(tab.Content == DockPane.ActiveContent ? SystemBrushes.Window : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    e.Graphics.DrawString(tab.Content.DockHandler.TabText, Font, SystemBrushes.ControlText, r.X + 8, r.Y + (r.Height - Font.Height) / 2);
                }
            }
        }

        /// <summary>停靠窗口的标题栏，显示窗格标题</summary>
        private class PaneCaption : DockPaneCaptionBase
        {
            public PaneCaption(DockPane pane) : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 6;
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                bool active = DockPane.IsActivated;
                e.Graphics.Clear(active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
                e.Graphics.DrawString(DockPane.CaptionText, Font, active ? SystemBrushes.ActiveCaptionText : SystemBrushes.InactiveCaptionText, 4, 3);
            }
        }

        /// <summary>自动隐藏窗格在面板边缘的标签，点击滑出窗格</summary>
        private class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

            public AutoHideStrip(DockPanel panel) : base(panel)
            {
                BackColor = SystemColors.ControlLight;
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            // 各边标签及其位置，左右两边竖排
            private IEnumerable<KeyValuePair<Tab, Rectangle>> TabRects()
            {
                foreach (DockState state in States)
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int pos = (vertical ? strip.Y : strip.X) + 4;
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int len = TextRenderer.MeasureText(tab.Content.DockHandler.TabText, Font).Width + 16;
                            yield return new KeyValuePair<Tab, Rectangle>(tab, vertical ? new Rectangle(strip.X, pos, strip.Width, len) : new Rectangle(pos, strip.Y, len, strip.Height));
                            pos += len + 2;
                        }
                        pos += 8;
                    }
                }
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (KeyValuePair<Tab, Rectangle> t in TabRects())
                {
                    if (t.Value.Contains(point))
                        return t.Key.Content;
                }
                return null;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (KeyValuePair<Tab, Rectangle> t in TabRects())
                {
                    if (t.Key.Content == tab.Content)
                        return t.Value;
                }
                return Rectangle.Empty;
            }

            /// <summary>
            /// The library's auto-hide strip uses a control Region so only its edges cover the
            /// panel. This strip has no Region. Instead it is sent behind its siblings after each
            /// layout of the parent, so only the parts outside the dock windows show.
            /// </summary>
            protected override void OnParentChanged(EventArgs e)
            {
                base.OnParentChanged(e);
                // Mono 不支持控件的 Region：面板每次布局后把整块放回停靠窗口后面，只露出边缘
                if (Parent != null)
                    Parent.Layout += (s, a) =>
                    {
                        if (!IsDisposed && Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                            SendToBack();
                    };
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                foreach (KeyValuePair<Tab, Rectangle> t in TabRects())
                {
                    Rectangle r = t.Value;
                    IDockContent content = t.Key.Content;
                    g.FillRectangle(content == DockPanel.ActiveAutoHideContent ? SystemBrushes.Window : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    DockState state = content.DockHandler.DockState;
                    if (state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide)
                    {
                        // 竖排文字自己旋转
                        GraphicsState saved = g.Save();
                        g.TranslateTransform(r.Right, r.Y);
                        g.RotateTransform(90);
                        g.DrawString(content.DockHandler.TabText, Font, SystemBrushes.ControlText, 8, (r.Width - Font.Height) / 2);
                        g.Restore(saved);
                    }
                    else
                        g.DrawString(content.DockHandler.TabText, Font, SystemBrushes.ControlText, r.X + 8, r.Y + (r.Height - Font.Height) / 2);
                }
            }
        }

        /// <summary>自动隐藏窗格滑出时的窗口：分隔条在内侧，活动窗格占其余部分</summary>
        private class AutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public AutoHideWindow(DockPanel panel) : base(panel)
            {
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                DockState state = DockState;
                m_splitter.Dock = state == DockState.DockLeftAutoHide ? DockStyle.Right : state == DockState.DockRightAutoHide ? DockStyle.Left
                    : state == DockState.DockTopAutoHide ? DockStyle.Bottom : DockStyle.Top;
                Rectangle rect = DisplayingRectangle;
                foreach (Control c in Controls)
                {
                    DockPane pane = c as DockPane;
                    if (pane != null)
                        pane.Bounds = pane == ActivePane ? rect : new Rectangle(-rect.Width, rect.Y, rect.Width, rect.Height);
                }
                base.OnLayout(levent);
            }
        }
    }
}
