/*
 * Supplies DockPanelSuite with the whole docking UI (captions, tab strips, auto-hide strips,
 * panes, windows, splitters, drag outline and dock indicators) through factories that the
 * constructor registers on the theme's Extender. Most factories return library base types or
 * subclasses that only forward their constructor arguments. The private Plain* controls do their
 * own measuring, hit testing and painting with system colours and brushes. Tab positions are
 * worked out again from text widths on every call, so hit tests, outlines and painting agree
 * without keeping any stored layout. During a drag, the library shows the outline and asks the
 * indicators which dock style lies under the pointer.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace BELVEVEX.Gui
{
    /// <summary>
    /// The docking theme of the workbench: plain captions and tab strips drawn with the system
    /// colours (DockPanelSuite needs a theme and ships none in its main package).
    /// </summary>
    public class MinimalDockTheme : ThemeBase
    {
        /// <summary>
        /// Skin is a fresh default DockPanelSkin. None of the factory classes has fields, so one
        /// instance of each serves every pane and panel the dock panel creates.
        /// </summary>
        public MinimalDockTheme()
        {
            Skin = new DockPanelSkin();
            Extender.DockPaneCaptionFactory = new CaptionFactory();
            Extender.DockPaneStripFactory = new StripFactory();
            Extender.AutoHideStripFactory = new AutoHideStripFactory();
            Extender.AutoHideWindowFactory = new AutoHideWindowFactory();
            Extender.DockPaneSplitterControlFactory = new PaneSplitterFactory();
            Extender.WindowSplitterControlFactory = new WindowSplitterFactory();
            Extender.DockPaneFactory = new PaneFactory();
            Extender.DockWindowFactory = new DockWindowFactory();
            Extender.FloatWindowFactory = new FloatWindowFactory();
            Extender.DockOutlineFactory = new OutlineFactory();
            Extender.DockIndicatorFactory = new IndicatorFactory();
            Extender.PaneIndicatorFactory = new PaneIndicatorFactory();
            Extender.PanelIndicatorFactory = new PanelIndicatorFactory();
        }

        #region Factories

        private class CaptionFactory : DockPanelExtender.IDockPaneCaptionFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
            {
                return new PlainCaption(pane);
            }
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainStrip(pane);
            }
        }

        private class AutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                return new PlainAutoHideStrip(panel);
            }
        }

        /// <summary>
        /// Returns the library's own auto-hide window control unchanged, so the pop-up window of an
        /// auto-hidden content keeps the library's default behaviour.
        /// </summary>
        private class AutoHideWindowFactory : DockPanelExtender.IAutoHideWindowFactory
        {
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel)
            {
                return new DockPanel.AutoHideWindowControl(panel);
            }
        }

        /// <summary>
        /// Returns the library's base splitter for the pane, with no custom look.
        /// </summary>
        private class PaneSplitterFactory : DockPanelExtender.IDockPaneSplitterControlFactory
        {
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane)
            {
                return new DockPane.SplitterControlBase(pane);
            }
        }

        private class WindowSplitterFactory : DockPanelExtender.IWindowSplitterControlFactory
        {
            /// <summary>
            /// Gives a plain SplitterBase for every host. The host argument is not passed on.
            /// </summary>
            public SplitterBase CreateSplitterControl(ISplitterHost host)
            {
                return new SplitterBase();
            }
        }

        /// <summary>
        /// The four overloads mirror the four DockPane constructors: docked in a given state,
        /// inside an existing float window, split beside a previous pane by alignment and
        /// proportion, or in a new float window at the given bounds.
        /// </summary>
        private class PaneFactory : DockPanelExtender.IDockPaneFactory
        {
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show)
            {
                return new PlainDockPane(content, visibleState, show);
            }

            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show)
            {
                return new PlainDockPane(content, floatWindow, show);
            }

            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
            {
                return new PlainDockPane(content, previousPane, alignment, proportion, show);
            }

            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show)
            {
                return new PlainDockPane(content, floatWindowBounds, show);
            }
        }

        private class DockWindowFactory : DockPanelExtender.IDockWindowFactory
        {
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState)
            {
                return new PlainDockWindow(dockPanel, dockState);
            }
        }

        private class FloatWindowFactory : DockPanelExtender.IFloatWindowFactory
        {
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane)
            {
                return new PlainFloatWindow(dockPanel, pane);
            }

            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
            {
                return new PlainFloatWindow(dockPanel, pane, bounds);
            }
        }

        private class OutlineFactory : DockPanelExtender.IDockOutlineFactory
        {
            public DockOutlineBase CreateDockOutline()
            {
                return new PlainOutline();
            }
        }

        private class IndicatorFactory : DockPanelExtender.IDockIndicatorFactory
        {
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler)
            {
                return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            }
        }

        private class PaneIndicatorFactory : DockPanelExtender.IPaneIndicatorFactory
        {
            /// <summary>
            /// Creates a new indicator on each call. The theme argument is not consulted.
            /// </summary>
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme)
            {
                return new PlainPaneIndicator();
            }
        }

        private class PanelIndicatorFactory : DockPanelExtender.IPanelIndicatorFactory
        {
            /// <summary>
            /// Passes the edge style on, so the indicator knows which dock style it stands for.
            /// </summary>
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme)
            {
                return new PlainPanelIndicator(style);
            }
        }

        #endregion

        #region Windows

        /// <summary>
        /// Each constructor forwards its arguments unchanged to the base class. Panes, dock windows
        /// and float windows built by the factories therefore behave like the library's base types.
        /// </summary>
        private class PlainDockPane : DockPane
        {
            public PlainDockPane(IDockContent content, DockState visibleState, bool show)
                : base(content, visibleState, show)
            {
            }

            public PlainDockPane(IDockContent content, FloatWindow floatWindow, bool show)
                : base(content, floatWindow, show)
            {
            }

            public PlainDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show)
                : base(content, previousPane, alignment, proportion, show)
            {
            }

            public PlainDockPane(IDockContent content, Rectangle floatWindowBounds, bool show)
                : base(content, floatWindowBounds, show)
            {
            }
        }

        private class PlainDockWindow : DockWindow
        {
            public PlainDockWindow(DockPanel dockPanel, DockState dockState)
                : base(dockPanel, dockState)
            {
            }
        }

        private class PlainFloatWindow : FloatWindow
        {
            public PlainFloatWindow(DockPanel dockPanel, DockPane pane)
                : base(dockPanel, pane)
            {
            }

            public PlainFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds)
                : base(dockPanel, pane, bounds)
            {
            }
        }

        /// <summary>Translucent rectangle showing where a dragged window would dock.</summary>
        private class PlainOutline : DockOutlineBase
        {
            /// <summary>
            /// One borderless, topmost form at 40% opacity is reused for every drag. OnClose only
            /// hides it, so the same form shows up again on the next drag.
            /// </summary>
            private readonly Form outline = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                BackColor = SystemColors.Highlight,
                Opacity = 0.4,
                TopMost = true
            };

            protected override void OnShow()
            {
                Rectangle bounds;
                // With no DockTo target the drag would float the window, so the outline takes the
                // float bounds supplied by the base class.
                if (DockTo == null)
                {
                    bounds = FloatWindowBounds;
                }
                else
                {
                    // The target's client area, in screen coordinates. An edge style keeps only
                    // the half next to that edge. For example, a 400x300 target at screen (100,50)
                    // docked Right gives X = 100 + 200 = 300 and width 200. Fill, or any other
                    // style, keeps the whole rectangle.
                    bounds = DockTo.RectangleToScreen(DockTo.ClientRectangle);
                    switch (Dock)
                    {
                        case DockStyle.Left:
                            bounds.Width /= 2;
                            break;
                        case DockStyle.Right:
                            bounds.X += bounds.Width / 2;
                            bounds.Width /= 2;
                            break;
                        case DockStyle.Top:
                            bounds.Height /= 2;
                            break;
                        case DockStyle.Bottom:
                            bounds.Y += bounds.Height / 2;
                            bounds.Height /= 2;
                            break;
                    }
                }
                outline.Bounds = bounds;
                // Show is called only while the form is hidden, so repeated OnShow calls during a
                // drag just move and resize it.
                if (!outline.Visible)
                {
                    outline.Show();
                }
            }

            protected override void OnClose()
            {
                outline.Hide();
            }
        }

        /// <summary>Cross of five squares over a pane: left, right, top, bottom and centre (fill).</summary>
        private class PlainPaneIndicator : Control, DockPanel.IPaneIndicator
        {
            /// <summary>
            /// The indicator is a 3x3 grid of 24 px cells, 72x72 px in all. HitTest and OnPaint
            /// both index cells by this size.
            /// </summary>
            private const int Cell = 24;

            public PlainPaneIndicator()
            {
                Size = new Size(3 * Cell, 3 * Cell);
                BackColor = SystemColors.ControlDark;
            }

            public DockStyle Status { get; set; }

            /// <summary>Outline of the cross (the five squares), in client coordinates.</summary>
            public GraphicsPath DisplayingGraphicsPath
            {
                get
                {
                    GraphicsPath path = new GraphicsPath();
                    // A horizontal bar across row 1 and a vertical bar down column 1 meet in the
                    // centre cell, tracing the cross shape. Each get builds a new path.
                    path.AddRectangle(new Rectangle(0, Cell, 3 * Cell, Cell));
                    path.AddRectangle(new Rectangle(Cell, 0, Cell, 3 * Cell));
                    return path;
                }
            }

            public DockStyle HitTest(Point pt)
            {
                // The library passes screen coordinates, so the point is first mapped to client
                // coordinates. The containment check keeps the row and column computed below
                // within 0 to 2.
                Point local = PointToClient(pt);
                if (!ClientRectangle.Contains(local))
                {
                    return DockStyle.None;
                }
                // Integer division picks the grid cell. Local (30,40) gives column 1, row 1: Fill.
                // Local (5,30) gives column 0, row 1: Left. Local (5,5) is a corner cell, which
                // matches no branch below and returns None.
                int column = local.X / Cell;
                int row = local.Y / Cell;
                if (row == 1)
                {
                    return column == 0 ? DockStyle.Left : column == 2 ? DockStyle.Right : DockStyle.Fill;
                }
                // Outside the middle row only column 1 is part of the cross: row 0 means Top and
                // row 2 means Bottom.
                if (column == 1)
                {
                    return row == 0 ? DockStyle.Top : DockStyle.Bottom;
                }
                return DockStyle.None;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // Each of the five cross cells gets a 20x20 Window square, inset 2 px on every
                // side, so the ControlDark background frames it. The four corner cells keep only
                // the background colour.
                foreach (Point cell in new[] { new Point(0, 1), new Point(2, 1), new Point(1, 0), new Point(1, 2), new Point(1, 1) })
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, cell.X * Cell + 2, cell.Y * Cell + 2, Cell - 4, Cell - 4);
                }
            }
        }

        /// <summary>Square at one edge of the dock panel for docking at that edge.</summary>
        private class PlainPanelIndicator : Control, DockPanel.IPanelIndicator
        {
            private readonly DockStyle dockStyle;

            /// <summary>
            /// The edge style is fixed at construction. It is the only result HitTest can give
            /// besides None. The square is always 24x24 px.
            /// </summary>
            public PlainPanelIndicator(DockStyle dockStyle)
            {
                this.dockStyle = dockStyle;
                Size = new Size(24, 24);
                BackColor = SystemColors.ControlDark;
            }

            public DockStyle Status { get; set; }

            public DockStyle HitTest(Point pt)
            {
                // A hidden indicator never matches, even if the point falls inside its bounds.
                return Visible && ClientRectangle.Contains(PointToClient(pt)) ? dockStyle : DockStyle.None;
            }
        }

        #endregion

        #region Controls

        /// <summary>Caption bar showing the active content's text.</summary>
        private class PlainCaption : DockPaneCaptionBase
        {
            public PlainCaption(DockPane pane)
                : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                // The caption is the font height plus 6 px of padding.
                return Font.Height + 6;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // The whole bar is filled with ActiveCaption on every paint, whether or not the
                // pane is active.
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, ClientRectangle);
                // A pane with no active content keeps a blank bar.
                if (DockPane.ActiveContent != null)
                {
                    TextRenderer.DrawText(e.Graphics, DockPane.ActiveContent.DockHandler.TabText, Font, ClientRectangle,
                                          SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            }

            protected override void OnRefreshChanges()
            {
                // Any change the library reports is handled by a full repaint.
                Invalidate();
            }
        }

        /// <summary>Tab strip laying the tabs out from the left, each as wide as its text.</summary>
        private class PlainStrip : DockPaneStripBase
        {
            public PlainStrip(DockPane pane)
                : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
                // Tabs are always laid out from the left edge with no scrolling, so this only
                // repaints. Tabs whose bounds go past the strip width are drawn outside the client
                // area.
                Invalidate();
            }

            protected override int HitTest(Point point)
            {
                // Returns the index of the first tab containing the point, or -1 when none does.
                // Each GetTabBounds call walks the tabs again, so the cost grows with the square
                // of the tab count.
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // x sums the widths of the tabs before the wanted one, each width being text width
                // plus 12 px. Tabs whose texts measure 50 and 70 px give the first tab x 0, width
                // 62, and the second x 62, width 82. A tab not in Tabs gets Rectangle.Empty.
                int x = 0;
                foreach (Tab other in Tabs)
                {
                    // A null TabText is measured as empty, which gives a 12 px tab.
                    int width = TextRenderer.MeasureText(other.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                    if (other == tab)
                    {
                        return new Rectangle(x, 0, width, Height);
                    }
                    x += width;
                }
                return Rectangle.Empty;
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                // An index outside the tab range, such as -1, outlines the whole strip. The
                // rectangle is converted to screen coordinates before it is added to the path.
                Rectangle bounds = index >= 0 && index < Tabs.Count ? GetTabBounds(Tabs[index]) : ClientRectangle;
                path.AddRectangle(RectangleToScreen(bounds));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // The background is painted first so the tabs drawn next sit on top of it.
                e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    // The active tab is filled with the Window brush to set it apart from the
                    // Control-coloured tabs.
                    e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, bounds);
                    // Width and height are reduced by 1 so the right and bottom border lines fall
                    // inside the tab bounds.
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                // Releasing the mouse over a tab activates its content. A release outside every
                // tab changes nothing.
                int index = HitTest(e.Location);
                if (index >= 0)
                {
                    DockPane.ActiveContent = Tabs[index].Content;
                }
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }
        }

        /// <summary>Strip of the auto-hidden contents along the window's edges.</summary>
        private class PlainAutoHideStrip : AutoHideStripBase
        {
            public PlainAutoHideStrip(DockPanel panel)
                : base(panel)
            {
            }

            protected override int MeasureHeight()
            {
                // This value sets the thickness of each edge band in GetEdgeBounds as well as the
                // strip height.
                return Font.Height + 8;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                // Edges are searched left, right, top, bottom. The offset starts over for each
                // edge but runs across all panes on that edge, so their tabs line up end to end.
                // Left and right edges stack tabs downward, and top and bottom edges run them to
                // the right.
                foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
                {
                    Rectangle edge = GetEdgeBounds(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int offset = 0;
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab other in pane.AutoHideTabs)
                        {
                            int length = TextRenderer.MeasureText(other.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                            if (other == tab)
                            {
                                return vertical
                                           ? new Rectangle(edge.X, edge.Y + offset, edge.Width, length)
                                           : new Rectangle(edge.X + offset, edge.Y, length, edge.Height);
                            }
                            offset += length;
                        }
                    }
                }
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                // Uses the same edge order as GetTabBounds and returns the content of the first
                // tab whose bounds contain the point, or null when none does.
                foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
                {
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            if (GetTabBounds(tab).Contains(point))
                            {
                                return tab.Content;
                            }
                        }
                    }
                }
                return null;
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                // The strip spans the whole panel but draws only at its edges: it stays behind the
                // docked windows so they show where no region clips it (Mono).
                SendToBack();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // Only outlines and text are drawn, with no fill, so whatever lies behind the
                // strip away from its tabs stays visible.
                foreach (DockState state in new[] { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide })
                {
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            Rectangle bounds = GetTabBounds(tab);
                            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                            TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText);
                        }
                    }
                }
            }

            private Rectangle GetEdgeBounds(DockState state)
            {
                // Each edge band is one MeasureHeight thick and is shortened by that amount at
                // both ends so the corners stay free. For an 800x600 strip with size 20, the left
                // band is (0,20,20,560) and the bottom band is (20,580,760,20).
                int size = MeasureHeight();
                switch (state)
                {
                    case DockState.DockLeftAutoHide:
                        return new Rectangle(0, size, size, Height - 2 * size);
                    case DockState.DockRightAutoHide:
                        return new Rectangle(Width - size, size, size, Height - 2 * size);
                    case DockState.DockTopAutoHide:
                        return new Rectangle(size, 0, Width - 2 * size, size);
                    // The default case covers DockBottomAutoHide and any other state passed in.
                    default:
                        return new Rectangle(size, Height - size, Width - 2 * size, size);
                }
            }
        }

        #endregion
    }
}
