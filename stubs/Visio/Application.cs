// Stand-in for Microsoft Visio (not rebuilt): the application (its documents, settings, command bars and DoCmd),
// its drawing window (the page shown, the selection, view flags and zoom) and the Selection object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>Microsoft Visio Application object. The drawing control makes one; a program may make its own.</summary>
    public class Application : IVApplication
    {
        private readonly Documents documents;
        private readonly Window window;
        private readonly ApplicationSettings settings = new ApplicationSettings();
        private Microsoft.Office.Core.CommandBars commandBars;
        private int untitled;
        private bool showChanges = true;
        internal readonly AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl control;

        public Application() : this(null)
        {
        }

        internal Application(AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl control)
        {
            this.control = control;
            documents = new Documents(this);
            window = new Window(this);
        }

        public Documents Documents { get { return documents; } }
        public Window ActiveWindow { get { return window; } }
        /// <summary>The drawing the window shows.</summary>
        public Document ActiveDocument { get { return window.Document; } }
        public Page ActivePage { get { return window.Page as Page; } }
        public ApplicationSettings Settings { get { return settings; } }

        /// <summary>False holds the drawing window's repainting back until it is set true again.</summary>
        public bool ShowChanges
        {
            get { return showChanges; }
            set
            {
                showChanges = value;
                Changed();
            }
        }

        /// <summary>The command bars (Microsoft.Office.Core.CommandBars): "Standard" and "View".</summary>
        public object CommandBars
        {
            get { return commandBars ?? (commandBars = new Microsoft.Office.Core.CommandBars(this)); }
        }

        /// <summary>Runs a UI command: the view toggles and zoom commands change the window; every command goes to the trace.</summary>
        public void DoCmd(short CommandID)
        {
            VisUICmds cmd = (VisUICmds)CommandID;
            Trace.WriteLine(string.Format("Visio DoCmd {0} ({1})", CommandID, Enum.IsDefined(typeof(VisUICmds), cmd) ? cmd.ToString() : "no view or zoom command"));
            switch (cmd)
            {
                case VisUICmds.visCmdViewRulers: window.ShowRulers = Toggle(window.ShowRulers); break;
                case VisUICmds.visCmdViewGrid: window.ShowGrid = Toggle(window.ShowGrid); break;
                case VisUICmds.visCmdViewGuides: window.ShowGuides = Toggle(window.ShowGuides); break;
                case VisUICmds.visCmdViewConnections: window.ShowConnectPoints = Toggle(window.ShowConnectPoints); break;
                case VisUICmds.visCmdViewPageBreaks: window.ShowPageBreaks = Toggle(window.ShowPageBreaks); break;
                case VisUICmds.visCmdView50: window.Zoom = 0.5; break;
                case VisUICmds.visCmdView75: window.Zoom = 0.75; break;
                case VisUICmds.visCmdView100: window.Zoom = 1; break;
                case VisUICmds.visCmdView150: window.Zoom = 1.5; break;
                case VisUICmds.visCmdView200: window.Zoom = 2; break;
                case VisUICmds.visCmdView400: window.Zoom = 4; break;
                case VisUICmds.visCmdViewFitInWindow:
                case VisUICmds.visCmdZoomSingleTile: window.Zoom = -1; break;
                case VisUICmds.visCmdZoomPageWidth: window.Zoom = window.FitZoom(true); break;
                case VisUICmds.visCmdZoomLast: window.Zoom = window.lastZoom; break;
            }
        }

        internal string NewName(string kind)
        {
            return kind + (++untitled);
        }

        /// <summary>The drawing changed: the control repaints.</summary>
        internal void Changed()
        {
            if (control != null && showChanges) control.Invalidate();
        }

        private static short Toggle(short flag)
        {
            return (short)(flag != 0 ? 0 : -1);
        }
    }

    /// <summary>Microsoft Visio ApplicationSettings: settings the program sets; the drawing background colour is painted.</summary>
    public class ApplicationSettings : IVApplicationSettings
    {
        public bool ShowShapeSearchPane { get; set; } = true;
        public bool EnableAutoConnect { get; set; } = true;
        public bool ShowFileOpenWarnings { get; set; } = true;
        public bool ShowFileSaveWarnings { get; set; } = true;
        /// <summary>OLE colour (0x00BBGGRR) of the stencil pane.</summary>
        public uint StencilBackgroundColor { get; set; } = 0x00FFFFFF;
        /// <summary>OLE colour (0x00BBGGRR) around the page in the drawing window.</summary>
        public uint DrawingBackgroundColor { get; set; } = 0x00C0C0C0;
    }

    /// <summary>Microsoft Visio Window object: the drawing window of the application.</summary>
    public class Window : IVWindow
    {
        private readonly Application app;
        private Document doc;
        private Page page;
        private readonly List<Shape> selected = new List<Shape>();
        private double zoom = -1;   // -1: the whole page fits the window, as Visio shows a drawing it opens
        internal double lastZoom = -1;

        internal Window(Application app)
        {
            this.app = app;
        }

        public Document Document { get { return doc; } }

        /// <summary>The page shown (a Page); a Page or a page name may be assigned.</summary>
        public object Page
        {
            get { return page; }
            set
            {
                Page p = value as Page ?? (doc != null && value is string ? doc.Pages[(string)value] : null);
                if (p == null) throw new ArgumentException("Not a page: " + value);
                if (p.Document != doc) doc = p.Document;
                if (p != page) DeselectAll();
                page = p;
                app.Changed();
            }
        }

        /// <summary>The sheet of the page shown; its Shapes are the page's shapes.</summary>
        public Shape Shape { get { return page == null ? null : page.PageSheet; } }

        /// <summary>A snapshot of the selected shapes; assigning a Selection selects its shapes.</summary>
        public Selection Selection
        {
            get { return new Selection(this, selected); }
            set
            {
                selected.Clear();
                if (value != null) selected.AddRange(value.Cast<Shape>());
                SelectionChanged();
            }
        }

        public void Select(Shape SheetObject, short SelectAction)
        {
            switch ((VisSelectArgs)SelectAction)
            {
                case VisSelectArgs.visDeselect:
                    selected.Remove(SheetObject);
                    break;
                case VisSelectArgs.visSelectAll:
                    selected.Clear();
                    if (page != null) selected.AddRange(page.Shapes.items);
                    break;
                case VisSelectArgs.visDeselectAll:
                    selected.Clear();
                    break;
                default:
                    if (!selected.Contains(SheetObject)) selected.Add(SheetObject);
                    break;
            }
            SelectionChanged();
        }

        public void SelectAll()
        {
            Select(null, (short)VisSelectArgs.visSelectAll);
        }

        public void DeselectAll()
        {
            Select(null, (short)VisSelectArgs.visDeselectAll);
        }

        // View flags: -1 shown, 0 hidden.
        private short rulers = -1, grid = -1, guides = -1, connectPoints = -1, pageBreaks;
        public short ShowRulers { get { return rulers; } set { rulers = value; app.Changed(); } }
        public short ShowGrid { get { return grid; } set { grid = value; app.Changed(); } }
        public short ShowGuides { get { return guides; } set { guides = value; app.Changed(); } }
        public short ShowConnectPoints { get { return connectPoints; } set { connectPoints = value; app.Changed(); } }
        public short ShowPageBreaks { get { return pageBreaks; } set { pageBreaks = value; app.Changed(); } }

        /// <summary>The zoom factor (1 = 100%); -1 fits the whole page in the window.</summary>
        public double Zoom
        {
            get { return zoom < 0 ? FitZoom(false) : zoom; }
            set
            {
                lastZoom = zoom;
                zoom = value < 0 ? -1 : value;
                app.Changed();
            }
        }

        public int WindowHandle32 { get { return app.control == null ? 0 : unchecked((int)app.control.Handle.ToInt64()); } }

        public void Activate()
        {
            if (app.control != null) app.control.Focus();
        }

        /// <summary>Shows a document (its first page) or nothing.</summary>
        internal void Show(Document document)
        {
            doc = document;
            page = document == null ? null : document.Pages.items.FirstOrDefault();
            selected.Clear();
            app.Changed();
        }

        internal bool IsSelected(Shape shape)
        {
            return selected.Contains(shape);
        }

        internal void Forget(IEnumerable<Shape> shapes)
        {
            selected.RemoveAll(shapes.Contains);
        }

        /// <summary>A click: selects the shape hit (with Shift or Ctrl, adds or removes it), or nothing.</summary>
        internal void Click(Shape hit, bool extend)
        {
            if (!extend) selected.Clear();
            if (hit != null && extend && selected.Contains(hit)) selected.Remove(hit);
            else if (hit != null) selected.Add(hit);
        }

        internal double FitZoom(bool widthOnly)
        {
            if (page == null || app.control == null) return 1;
            System.Drawing.Size room = app.control.PageRoom;
            double zx = room.Width / (page.Width * Render.Dpi), zy = room.Height / (page.Height * Render.Dpi);
            double fit = widthOnly ? zx : Math.Min(zx, zy);
            return fit > 0 ? fit : 1;
        }

        private void SelectionChanged()
        {
            if (app.control != null) app.control.SelectionChangedLater();
        }
    }

    /// <summary>Microsoft Visio Selection object: the shapes selected in a window when it was asked for.</summary>
    public class Selection : IEnumerable
    {
        private readonly Window window;
        private readonly List<Shape> items;

        internal Selection(Window window, IEnumerable<Shape> shapes)
        {
            this.window = window;
            items = shapes.ToList();
        }

        public int Count { get { return items.Count; } }

        /// <summary>A selected shape by 1-based index.</summary>
        public Shape this[int Index] { get { return items[Index - 1]; } }

        /// <summary>A picture of the selected shapes.</summary>
        public stdole.IPictureDisp Picture
        {
            get
            {
                Page page = window.Page as Page;
                if (page == null) throw new InvalidOperationException("The window shows no page.");
                return new stdole.StdPicture(Render.PageImage(page, items));
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
