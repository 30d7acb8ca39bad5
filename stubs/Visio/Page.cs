// Stand-in for Microsoft Visio (not rebuilt): pages of a document (Page, Pages). A page has a page sheet (its cells,
// and its shapes as the sheet's sub-shapes), the connections between its shapes, and gives pictures and exports of
// its shapes drawn with System.Drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>Microsoft Visio Page object.</summary>
    public class Page : IVPage, IShapeHost
    {
        private readonly Document doc;
        private readonly int id;
        private string name;
        private readonly Shape sheet;
        internal int nextShapeId = 1;
        internal readonly List<Connect> connects = new List<Connect>();

        internal Page(Document doc, int id, string name)
        {
            this.doc = doc;
            this.id = id;
            this.name = name;
            sheet = new Shape(this, null, 0, "ThePage");
            sheet.RowAt(1, 10, true).Formulas[0] = "8.5 in";
            sheet.RowAt(1, 10, true).Formulas[1] = "11 in";
        }

        public Document Document { get { return doc; } }
        internal int ID { get { return id; } }
        public string Name { get { return name; } set { name = value ?? ""; doc.Touch(); } }
        /// <summary>
        /// Here Name and NameU share one value, so setting either one changes both. Visio keeps a
        /// separate local and universal name.
        /// </summary>
        public string NameU { get { return name; } set { Name = value; } }
        public Shapes Shapes { get { return sheet.Shapes; } }
        public Shape PageSheet { get { return sheet; } }

        /// <summary>A picture of the page's shapes.</summary>
        public stdole.IPictureDisp Picture { get { return new stdole.StdPicture(Render.PageImage(this, null)); } }

        /// <summary>Writes an image of the page's shapes; the format follows the file's extension.</summary>
        public void Export(string FileName)
        {
            Render.Export(this, FileName);
        }

        /// <summary>Drops a master (from any open document) or a copy of a shape, centred on (xPos, yPos) in inches.</summary>
        public Shape Drop(object ObjectToDrop, double xPos, double yPos)
        {
            // Only a Master or a Shape can be dropped here. Visio's Drop also takes other objects,
            // such as a master shortcut or a selection, and this stub rejects those with
            // ArgumentException.
            Shape dropped;
            Master fromMaster = ObjectToDrop as Master;
            Shape fromShape = ObjectToDrop as Shape;
            if (fromMaster != null)
            {
                Master local = doc.Masters.Local(fromMaster);
                if (local.Shapes.Count == 0) throw new ArgumentException("The master " + local.NameU + " has no shapes.");
                if (local.Shapes.Count == 1)
                {
                    dropped = local.Shapes.items[0].CopyTo(this, sheet);
                }
                else
                {
                    // A master of several shapes drops as a group of copies of them (a Box's Bottom is its top edge).
                    dropped = new Shape(this, sheet, nextShapeId++, local.NameU);
                    sheet.Shapes.items.Add(dropped);
                    foreach (Shape s in local.Shapes.items) s.CopyTo(this, dropped);
                    dropped.RowAt(1, 1, true).Formulas[2] = Formulas.Of(local.Shapes.items.Max(s => Render.Box(s).Right));
                    dropped.RowAt(1, 1, true).Formulas[3] = Formulas.Of(local.Shapes.items.Max(s => Render.Box(s).Bottom));
                }
                dropped.master = local;
                dropped.NameU = UniqueName(local.NameU, dropped);
            }
            else if (fromShape != null)
            {
                dropped = fromShape.CopyTo(this, sheet);
                dropped.NameU = UniqueName(fromShape.NameU, dropped);
            }
            else
            {
                throw new ArgumentException("Only a Master or a Shape can be dropped.");
            }
            double dx = xPos - dropped.Number("PinX", 0), dy = yPos - dropped.Number("PinY", 0);
            foreach (string end in new[] { "Begin", "End" })
                if (dropped.FormulaOf(end + "X").Length > 0)
                {
                    dropped.SetFormula(end + "X", Formulas.Of(dropped.Number(end + "X", 0) + dx));
                    dropped.SetFormula(end + "Y", Formulas.Of(dropped.Number(end + "Y", 0) + dy));
                }
            dropped.SetFormula("PinX", Formulas.Of(xPos));
            dropped.SetFormula("PinY", Formulas.Of(yPos));
            return dropped;
        }

        /// <summary>Draws a rectangle between two corners (inches).</summary>
        public Shape DrawRectangle(double x1, double y1, double x2, double y2)
        {
            // The rectangle gets only its position and size cells, with no geometry section as
            // Visio would add, so it is drawn as a plain box.
            Shape shape = NewShape();
            shape.SetFormula("PinX", Formulas.Of((x1 + x2) / 2));
            shape.SetFormula("PinY", Formulas.Of((y1 + y2) / 2));
            shape.SetFormula("Width", Formulas.Of(Math.Abs(x2 - x1)));
            shape.SetFormula("Height", Formulas.Of(Math.Abs(y2 - y1)));
            return shape;
        }

        /// <summary>Draws a line (a one-dimensional shape, e.g. a connector to glue) between two points (inches).</summary>
        public Shape DrawLine(double xBegin, double yBegin, double xEnd, double yEnd)
        {
            Shape shape = NewShape();
            shape.SetFormula("BeginX", Formulas.Of(xBegin));
            shape.SetFormula("BeginY", Formulas.Of(yBegin));
            shape.SetFormula("EndX", Formulas.Of(xEnd));
            shape.SetFormula("EndY", Formulas.Of(yEnd));
            shape.SetFormula("PinX", Formulas.Of((xBegin + xEnd) / 2));
            shape.SetFormula("PinY", Formulas.Of((yBegin + yEnd) / 2));
            shape.SetFormula("Width", Formulas.Of(Math.Sqrt((xEnd - xBegin) * (xEnd - xBegin) + (yEnd - yBegin) * (yEnd - yBegin))));
            shape.SetFormula("Height", "0");
            return shape;
        }

        Document IShapeHost.Document { get { return doc; } }

        int IShapeHost.NextShapeId()
        {
            return nextShapeId++;
        }

        internal double Width { get { return sheet.Number("PageWidth", 8.5); } }
        internal double Height { get { return sheet.Number("PageHeight", 11); } }

        internal IEnumerable<Shape> AllShapes()
        {
            return sheet.Shapes.items.SelectMany(Shape.Flatten);
        }

        internal void Glue(Connect connect)
        {
            connects.RemoveAll(c => c.FromSheet == connect.FromSheet && c.fromCell.SequenceEqual(connect.fromCell));
            connects.Add(connect);
            doc.Touch();
        }

        internal void Unglue(ICollection<Shape> shapes)
        {
            connects.RemoveAll(c => shapes.Contains(c.FromSheet) || shapes.Contains(c.ToSheet));
        }

        private Shape NewShape()
        {
            Shape shape = new Shape(this, sheet, nextShapeId++);
            sheet.Shapes.items.Add(shape);
            doc.Touch();
            return shape;
        }

        private string UniqueName(string baseName, Shape shape)
        {
            return AllShapes().Any(s => s != shape && string.Equals(s.Name, baseName, StringComparison.OrdinalIgnoreCase))
                ? baseName + "." + shape.ID
                : baseName;
        }
    }

    /// <summary>Microsoft Visio Pages collection.</summary>
    public class Pages : IEnumerable
    {
        private readonly Document doc;
        internal readonly List<Page> items = new List<Page>();

        internal Pages(Document doc)
        {
            this.doc = doc;
        }

        public int Count { get { return items.Count; } }

        /// <summary>A page by 1-based index or by name.</summary>
        public Page this[object NameOrIndex]
        {
            get
            {
                string key = NameOrIndex as string;
                Page found = key != null
                    ? items.FirstOrDefault(p => string.Equals(p.Name, key, StringComparison.OrdinalIgnoreCase))
                    : Convert.ToInt32(NameOrIndex) >= 1 && Convert.ToInt32(NameOrIndex) <= items.Count ? items[Convert.ToInt32(NameOrIndex) - 1] : null;
                if (found == null) throw new ArgumentException("No page " + NameOrIndex + " in " + doc.Name + ".");
                return found;
            }
        }

        public Page get_ItemU(object NameUOrIndex)
        {
            return this[NameUOrIndex];
        }

        /// <summary>Adds a page named Page-N.</summary>
        public Page Add()
        {
            int n = items.Count + 1;
            while (items.Any(p => p.Name == "Page-" + n)) n++;
            Page page = new Page(doc, doc.nextPageId++, "Page-" + n);
            items.Add(page);
            doc.Touch();
            return page;
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToList().GetEnumerator();
        }
    }
}
