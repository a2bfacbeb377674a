// Stands in for a DockPanelSuite theme package (e.g. ThemeVS2015), which is not served: a plain theme
// that sets every Extender factory, so DockPanel accepts it. Use: dockPanel1.Theme = new PlainDockTheme();
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainDockTheme : ThemeBase, DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
        DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
        DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockIndicatorFactory,
        DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
    {
        public PlainDockTheme()
        {
            Extender.AutoHideStripFactory = this; Extender.AutoHideWindowFactory = this; Extender.WindowSplitterControlFactory = this;
            Extender.DockWindowFactory = this; Extender.DockPaneSplitterControlFactory = this; Extender.DockPaneCaptionFactory = this;
            Extender.DockPaneStripFactory = this; Extender.DockIndicatorFactory = this; Extender.DockOutlineFactory = this;
            Extender.PaneIndicatorFactory = this; Extender.PanelIndicatorFactory = this;
        }
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new Strip(panel);
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new AutoHideWindow(panel);
        public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new Window(dockPanel, dockState);
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PaneStrip(pane);
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) => new DockPanel.DockDragHandler.DockIndicator(handler);
        public DockOutlineBase CreateDockOutline() => new Outline();
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new Indicator();
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new Indicator { DockStyle = style };

        // No auto-hide tabs are drawn: the strip takes no room, so it never covers the docked windows.
        private class Strip : AutoHideStripBase
        {
            public Strip(DockPanel panel) : base(panel) { }
            protected override void SetBoundsCore(int x, int y, int w, int h, BoundsSpecified s) => base.SetBoundsCore(x, y, 0, 0, s);
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
            protected override IDockContent HitTest(Point point) => null;
            protected override int MeasureHeight() => 0;
        }
        private class Window : DockWindow { public Window(DockPanel panel, DockState state) : base(panel, state) { } }
        private class AutoHideWindow : DockPanel.AutoHideWindowControl { public AutoHideWindow(DockPanel panel) : base(panel) { } }
        // A pane's caption is its active content's title on a plain bar.
        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { }
            protected override int MeasureHeight() => Font.Height + 4;
            protected override void OnPaint(PaintEventArgs e) => TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
        }
        // One content per pane here: the pane shows no tab strip.
        private class PaneStrip : DockPaneStripBase
        {
            public PaneStrip(DockPane pane) : base(pane) { }
            public override GraphicsPath GetOutline(int index) => new GraphicsPath();
            protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;
            protected override void EnsureTabVisible(IDockContent content) => Invalidate();
            protected override int HitTest(Point point) => -1;
            protected override int MeasureHeight() => 0;
        }
        private class Outline : DockOutlineBase { protected override void OnShow() { } protected override void OnClose() { } }
        // Drop indicators for dragging: plain, with no docking targets of their own.
        private class Indicator : Control, DockPanel.IPaneIndicator, DockPanel.IPanelIndicator
        {
            public GraphicsPath DisplayingGraphicsPath { get; } = new GraphicsPath();
            public DockStyle Status { get; set; }
            public DockStyle DockStyle;
            public DockStyle HitTest(Point pt) => ClientRectangle.Contains(PointToClient(pt)) ? DockStyle : DockStyle.None;
        }
    }
}
