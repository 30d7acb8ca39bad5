// Stand-in for Microsoft Visio (not rebuilt): documents (drawings .vsd, stencils .vss, templates .vst) with their
// pages and masters, the Documents collection, and Master/Masters. Documents are kept in memory and saved and opened
// in the stand-in's own XML (DrawingFile.cs) under the file names the code gives. A document raises CellChanged when a
// cell's formula of one of its shapes changes and TextChanged when a shape's text changes, after the change, as Visio
// does, and BeforeShapeDelete before a shape is deleted; an exception a handler throws does not reach the code that
// made the change (it goes to the trace).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    public delegate void EDocument_CellChangedEventHandler(Cell Cell);

    public delegate void EDocument_TextChangedEventHandler(Shape Shape);

    public delegate void EDocument_BeforeShapeDeleteEventHandler(Shape Shape);

    /// <summary>Microsoft Visio Document object.</summary>
    public class Document : IVDocument
    {
        private readonly Application app;
        private readonly Pages pages;
        private readonly Masters masters;
        private string fullName = "";
        private string name;
        private bool saved = true;
        internal bool readOnly;
        internal int nextPageId;
        internal int nextMasterId = 1;
        private readonly EventList eventList;

        internal Document(Application app, string name)
        {
            this.app = app;
            this.name = name;
            pages = new Pages(this);
            masters = new Masters(this);
            eventList = new EventList();
        }

        public Application Application { get { return app; } }
        /// <summary>The file name (without folder); "DrawingN" until saved.</summary>
        public string Name { get { return name; } }
        public string FullName { get { return fullName; } }
        public Pages Pages { get { return pages; } }
        public Masters Masters { get { return masters; } }
        public EventList EventList { get { return eventList; } }

        public bool Saved
        {
            get { return saved; }
            set { saved = value; }
        }

        /// <summary>A cell of one of the document's shapes (or sheets) got another formula.</summary>
        public event EDocument_CellChangedEventHandler CellChanged;

        /// <summary>The text of one of the document's shapes changed.</summary>
        public event EDocument_TextChangedEventHandler TextChanged;

        /// <summary>One of the document's shapes is about to be deleted.</summary>
        public event EDocument_BeforeShapeDeleteEventHandler BeforeShapeDelete;

        internal void OnBeforeShapeDelete(Shape shape)
        {
            EDocument_BeforeShapeDeleteEventHandler handler = BeforeShapeDelete;
            if (handler != null) Raise(() => handler(shape));
        }

        internal void OnCellChanged(Cell cell)
        {
            EDocument_CellChangedEventHandler handler = CellChanged;
            if (handler != null) Raise(() => handler(cell));
        }

        internal void OnTextChanged(Shape shape)
        {
            EDocument_TextChangedEventHandler handler = TextChanged;
            if (handler != null) Raise(() => handler(shape));
        }

        private static void Raise(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Visio event handler failed: " + ex);
            }
        }

        /// <summary>Writes the document to its file. Returns 0.</summary>
        public short Save()
        {
            if (fullName.Length == 0) throw new InvalidOperationException("The document " + name + " has no file yet: use SaveAs.");
            if (readOnly) throw new IOException("The document " + name + " is open read-only.");
            DrawingFile.Write(this, fullName);
            saved = true;
            return 0;
        }

        /// <summary>Writes the document to a file, which becomes its file. Returns 0.</summary>
        public short SaveAs(string FileName)
        {
            string path = DrawingFile.LocalPath(FileName);
            DrawingFile.Write(this, path);
            fullName = System.IO.Path.GetFullPath(path);
            name = System.IO.Path.GetFileName(fullName);
            readOnly = false;
            saved = true;
            return 0;
        }

        /// <summary>Closes the document without saving it.</summary>
        public void Close()
        {
            app.Documents.items.Remove(this);
            if (app.ActiveWindow.Document == this) app.ActiveWindow.Show(null);
        }

        /// <summary>Prints the pages of a range through System.Drawing.Printing (printed to a file where no printer is
        /// installed, the file gets them as a PDF).</summary>
        public void PrintOut(VisPrintOutRange PrintRange, int FromPage = 1, int ToPage = -1, bool ScaleCurrentViewToPaper = false,
            string PrinterName = "", bool PrintToFile = false, string OutputFilename = "", int Copies = 1, bool Collate = false, bool ColorAsBlack = false)
        {
            Render.Print(this, PagesIn(PrintRange, FromPage, ToPage), PrintRange == VisPrintOutRange.visPrintSelection,
                PrinterName, PrintToFile, OutputFilename, Copies, Collate, ColorAsBlack);
        }

        /// <summary>Writes the pages of a range as a PDF file.</summary>
        public void ExportAsFixedFormat(VisFixedFormatTypes FixedFormat, string OutputFileName, VisDocExIntent Intent, VisPrintOutRange PrintRange,
            int FromPage = 1, int ToPage = -1, bool ColorAsBlack = false, bool IncludeBackground = true, bool IncludeDocumentProperties = true,
            bool IncludeStructureTags = true, bool UseISO19005_1 = false, object FixedFormatExtClassPtr = null)
        {
            if (FixedFormat != VisFixedFormatTypes.visFixedFormatPDF) throw new ArgumentException("Unknown fixed format " + FixedFormat + ".");
            Render.WritePdf(DrawingFile.LocalPath(OutputFileName), PagesIn(PrintRange, FromPage, ToPage),
                PrintRange == VisPrintOutRange.visPrintSelection, ColorAsBlack);
        }

        internal void Touch()
        {
            saved = false;
            app.Changed();
        }

        internal void SetFile(string path, bool asReadOnly)
        {
            fullName = path;
            name = System.IO.Path.GetFileName(path);
            readOnly = asReadOnly;
        }

        /// <summary>The pages a print or export range covers; the current page is the one the window shows.</summary>
        private List<Page> PagesIn(VisPrintOutRange range, int fromPage, int toPage)
        {
            Page current = app.ActiveWindow.Document == this ? app.ActiveWindow.Page as Page : null;
            switch (range)
            {
                case VisPrintOutRange.visPrintFromTo:
                    int last = toPage < 0 ? pages.Count : Math.Min(toPage, pages.Count);
                    return pages.items.Skip(Math.Max(fromPage, 1) - 1).Take(Math.Max(last - Math.Max(fromPage, 1) + 1, 0)).ToList();
                case VisPrintOutRange.visPrintCurrentPage:
                case VisPrintOutRange.visPrintCurrentView:
                case VisPrintOutRange.visPrintSelection:
                    return new List<Page> { current ?? pages.items.FirstOrDefault() }.Where(p => p != null).ToList();
                default:
                    return pages.items.ToList();
            }
        }
    }

    /// <summary>Microsoft Visio Documents collection: the documents open in the application.</summary>
    public class Documents : IEnumerable
    {
        private readonly Application app;
        internal readonly List<Document> items = new List<Document>();

        internal Documents(Application app)
        {
            this.app = app;
        }

        public int Count { get { return items.Count; } }

        /// <summary>A document by 1-based index, by name or by full name.</summary>
        public Document this[object NameOrIndex]
        {
            get
            {
                string key = NameOrIndex as string;
                Document found = key != null
                    ? items.FirstOrDefault(d => string.Equals(d.Name, key, StringComparison.OrdinalIgnoreCase)
                                             || (d.FullName.Length > 0 && string.Equals(d.FullName, FullPath(key), StringComparison.OrdinalIgnoreCase)))
                    : Convert.ToInt32(NameOrIndex) >= 1 && Convert.ToInt32(NameOrIndex) <= items.Count ? items[Convert.ToInt32(NameOrIndex) - 1] : null;
                if (found == null) throw new ArgumentException("No open document " + NameOrIndex + ".");
                return found;
            }
        }

        public Document Open(string FileName)
        {
            return OpenEx(FileName, 0);
        }

        /// <summary>Opens a file. A stencil opens read-only unless visOpenRW; a template (or visOpenCopy) opens as a new
        /// untitled drawing; a drawing not opened docked is shown in the window.</summary>
        public Document OpenEx(string FileName, short Flags)
        {
            string path = FullPath(FileName);
            bool rw = (Flags & (short)VisOpenSaveArgs.visOpenRW) != 0;
            bool copy = (Flags & (short)VisOpenSaveArgs.visOpenCopy) != 0 || (DrawingFile.KindOf(path) == "Template" && !rw);
            Document open = items.FirstOrDefault(d => string.Equals(d.FullName, path, StringComparison.OrdinalIgnoreCase));
            if (open != null && !copy) return open;
            Document doc = new Document(app, copy ? app.NewName("Drawing") : System.IO.Path.GetFileName(path));
            DrawingFile.Read(doc, path);
            if (!copy)
                doc.SetFile(path, (Flags & (short)VisOpenSaveArgs.visOpenRO) != 0 || (DrawingFile.KindOf(path) == "Stencil" && !rw));
            doc.Saved = true;
            items.Add(doc);
            if ((Flags & (short)VisOpenSaveArgs.visOpenDocked) == 0 && DrawingFile.KindOf(path) != "Stencil") app.ActiveWindow.Show(doc);
            return doc;
        }

        /// <summary>A new untitled drawing: empty with one page (""), or a copy of the drawing, template or stencil named.</summary>
        public Document Add(string FileName)
        {
            bool stencil = !string.IsNullOrEmpty(FileName) && DrawingFile.KindOf(FileName) == "Stencil";
            Document doc = new Document(app, app.NewName(stencil ? "Stencil" : "Drawing"));
            if (string.IsNullOrEmpty(FileName)) doc.Pages.Add();
            else DrawingFile.Read(doc, FullPath(FileName));
            doc.Saved = true;
            items.Add(doc);
            if (!stencil) app.ActiveWindow.Show(doc);
            return doc;
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToList().GetEnumerator();
        }

        private static string FullPath(string fileName)
        {
            return System.IO.Path.GetFullPath(DrawingFile.LocalPath(fileName));
        }
    }

    /// <summary>Microsoft Visio Master object: a named shape of a stencil (or of a drawing's local masters).</summary>
    public class Master : IShapeHost
    {
        private readonly Document doc;
        private readonly int id;
        private string name;
        private readonly Shape sheet;
        internal int nextShapeId = 1;

        internal Master(Document doc, int id, string name)
        {
            this.doc = doc;
            this.id = id;
            this.name = name;
            sheet = new Shape(this, null, 0, "ThePage");
        }

        public Document Document { get { return doc; } }
        public int ID { get { return id; } }
        public string Name { get { return name; } set { name = value ?? ""; doc.Touch(); } }
        public string NameU { get { return name; } set { Name = value; } }
        /// <summary>The master's shapes; Shapes[1] is the shape an instance copies.</summary>
        public Shapes Shapes { get { return sheet.Shapes; } }
        internal Shape Sheet { get { return sheet; } }

        int IShapeHost.NextShapeId()
        {
            return nextShapeId++;
        }
    }

    /// <summary>Microsoft Visio Masters collection.</summary>
    public class Masters : IEnumerable
    {
        private readonly Document doc;
        internal readonly List<Master> items = new List<Master>();

        internal Masters(Document doc)
        {
            this.doc = doc;
        }

        public int Count { get { return items.Count; } }

        /// <summary>A master by 1-based index or by name.</summary>
        public Master this[object NameOrIndex]
        {
            get
            {
                string key = NameOrIndex as string;
                Master found = key != null
                    ? items.FirstOrDefault(m => string.Equals(m.Name, key, StringComparison.OrdinalIgnoreCase))
                    : Convert.ToInt32(NameOrIndex) >= 1 && Convert.ToInt32(NameOrIndex) <= items.Count ? items[Convert.ToInt32(NameOrIndex) - 1] : null;
                if (found == null) throw new ArgumentException("No master " + NameOrIndex + " in " + doc.Name + ".");
                return found;
            }
        }

        /// <summary>Makes a new master (named Master.N) from a copy of a shape, or from a master's shapes, placed at (xPos, yPos).</summary>
        public Master Drop(object ObjectToDrop, double xPos, double yPos)
        {
            Master source = ObjectToDrop as Master;
            Shape shape = ObjectToDrop as Shape;
            if (source == null && shape == null) throw new ArgumentException("Only a Master or a Shape can be dropped.");
            Master master = Add(null);
            foreach (Shape s in shape != null ? new List<Shape> { shape } : source.Shapes.items)
            {
                Shape copy = s.CopyTo(master, master.Sheet);
                copy.SetFormula("PinX", Formulas.Of(xPos));
                copy.SetFormula("PinY", Formulas.Of(yPos));
            }
            return master;
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToList().GetEnumerator();
        }

        internal Master Add(string name)
        {
            int id = doc.nextMasterId++;
            Master master = new Master(doc, id, name ?? "Master." + id);
            items.Add(master);
            doc.Touch();
            return master;
        }

        /// <summary>This document's own master of a master from another document (copied on first use).</summary>
        internal Master Local(Master master)
        {
            if (master.Document == doc) return master;
            Master local = items.FirstOrDefault(m => string.Equals(m.NameU, master.NameU, StringComparison.OrdinalIgnoreCase));
            if (local != null) return local;
            local = Add(master.NameU);
            foreach (Shape s in master.Shapes.items) s.CopyTo(local, local.Sheet);
            return local;
        }
    }

    /// <summary>Microsoft Visio EventList of a document. The stand-in fires no events through it: it holds none.</summary>
    public class EventList
    {
        internal EventList()
        {
        }

        public int Count { get { return 0; } }
    }
}
