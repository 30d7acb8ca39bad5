// Stand-in for Microsoft Visio (not rebuilt): the Visio drawing control as the aximp wrapper gives it
// (AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl) and its SelectionChanged event types. It is a plain
// Windows Forms control: setting Src opens that file ("" gives a new empty drawing with one page); it paints the
// shown page's shapes as boxes with their text (with rulers, grid, connection points and page breaks as the view
// flags say); a click selects the shape under the mouse and raises SelectionChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;

namespace AxMicrosoft.Office.Interop.VisOcx
{
    public class EVisOcx_SelectionChangedEvent
    {
        public Window window;

        public EVisOcx_SelectionChangedEvent(Window window)
        {
            this.window = window;
        }
    }

    public delegate void EVisOcx_SelectionChangedEventHandler(object sender, EVisOcx_SelectionChangedEvent e);

    public class AxDrawingControl : ScrollableControl, ISupportInitialize
    {
        internal const int PageMargin = 24;
        private const int RulerSize = 16;
        private readonly Microsoft.Office.Interop.Visio.Application app;
        private string src = "";
        private bool selectionEventQueued;

        public AxDrawingControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            app = new Microsoft.Office.Interop.Visio.Application(this);
            app.Documents.Add("");
        }

        public event EVisOcx_SelectionChangedEventHandler SelectionChanged;

        /// <summary>The file shown. Setting it closes the drawing shown and opens the file ("" for a new empty drawing).</summary>
        public string Src
        {
            get { return src; }
            set
            {
                Document old = app.ActiveWindow.Document;
                if (old != null) old.Close();
                src = value ?? "";
                try
                {
                    if (src.Length == 0) app.Documents.Add("");
                    else app.Documents.Open(src);
                }
                catch
                {
                    app.Documents.Add("");
                    throw;
                }
            }
        }

        /// <summary>The drawing shown.</summary>
        public Document Document { get { return app.ActiveWindow.Document; } }
        public Window Window { get { return app.ActiveWindow; } }

        /// <summary>The control's persisted state as a designer sets it; the stand-in keeps no state in it.</summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Raises SelectionChanged once after changes made by code, as Visio does when it is idle again.</summary>
        internal void SelectionChangedLater()
        {
            if (selectionEventQueued || !IsHandleCreated || IsDisposed) return;
            selectionEventQueued = true;
            BeginInvoke((MethodInvoker)(() =>
            {
                selectionEventQueued = false;
                RaiseSelectionChanged();
            }));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Window w = app.ActiveWindow;
            g.Clear(Render.OleColor(app.Settings.DrawingBackgroundColor));
            Page page = w.Page as Page;
            if (page == null) return;
            Render.View v = PageView(page);
            Size needed = new Size((int)(v.Left - AutoScrollPosition.X + page.Width * v.Scale) + PageMargin, (int)(v.Top - AutoScrollPosition.Y + page.Height * v.Scale) + PageMargin);
            if (AutoScrollMinSize != needed) AutoScrollMinSize = needed;
            Render.Draw(g, page, v, null, w.IsSelected, false, w.ShowGrid != 0, 7);
            if (w.ShowPageBreaks != 0)
            {
                PointF tl = v.Map(0, page.Height), br = v.Map(page.Width, 0);
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, tl.X, tl.Y, br.X - tl.X, br.Y - tl.Y);
            }
            if (w.ShowConnectPoints != 0)
            {
                using (Pen pen = new Pen(Color.Blue))
                    foreach (Connect c in page.connects)
                    {
                        PointF p = Render.GluePoint(c, v);
                        g.DrawLine(pen, p.X - 3, p.Y - 3, p.X + 3, p.Y + 3);
                        g.DrawLine(pen, p.X - 3, p.Y + 3, p.X + 3, p.Y - 3);
                    }
            }
            if (w.ShowRulers != 0) DrawRulers(g, page, v);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Page page = app.ActiveWindow.Page as Page;
            if (page == null || e.Button != MouseButtons.Left) return;
            Render.View v = PageView(page);
            double x = (e.X - v.Left) / v.Scale, y = v.PageHeight - (e.Y - v.Top) / v.Scale;
            app.ActiveWindow.Click(Render.HitTest(page, x, y, 3 / v.Scale), (ModifierKeys & (Keys.Shift | Keys.Control)) != 0);
            Invalidate();
            RaiseSelectionChanged();
        }

        private void RaiseSelectionChanged()
        {
            EVisOcx_SelectionChangedEventHandler handler = SelectionChanged;
            if (handler != null) handler(this, new EVisOcx_SelectionChangedEvent(app.ActiveWindow));
        }

        /// <summary>The room the page has in the control (pixels).</summary>
        internal Size PageRoom
        {
            get { return new Size(ClientSize.Width - PageOffset - PageMargin, ClientSize.Height - PageOffset - PageMargin); }
        }

        private int PageOffset
        {
            get { return PageMargin + (app.ActiveWindow.ShowRulers != 0 ? RulerSize : 0); }
        }

        private Render.View PageView(Page page)
        {
            int offset = PageOffset;
            return new Render.View
            {
                Scale = Render.Dpi * app.ActiveWindow.Zoom, Left = offset + AutoScrollPosition.X, Top = offset + AutoScrollPosition.Y, PageHeight = page.Height,
            };
        }

        private void DrawRulers(Graphics g, Page page, Render.View v)
        {
            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, ClientSize.Width, RulerSize);
            g.FillRectangle(Brushes.WhiteSmoke, 0, 0, RulerSize, ClientSize.Height);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8, GraphicsUnit.Pixel))
            {
                for (int i = 0; i <= (int)page.Width; i++)
                {
                    float x = v.Map(i, 0).X;
                    g.DrawLine(Pens.Gray, x, RulerSize / 2, x, RulerSize);
                    g.DrawString(i.ToString(), font, Brushes.Black, x + 1, 0);
                }
                for (int i = 0; i <= (int)page.Height; i++)
                {
                    float y = v.Map(0, i).Y;
                    g.DrawLine(Pens.Gray, RulerSize / 2, y, RulerSize, y);
                    g.DrawString(i.ToString(), font, Brushes.Black, 0, y + 1);
                }
            }
        }
    }
}
