// Stand-in for Microsoft Visio (not rebuilt): shapes (with sub-shapes), the Shapes collection, and connections
// (Connect, Connects). A shape keeps its ShapeSheet rows in memory: fixed rows of the object section and named
// rows of the Prop, User and Actions sections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>What holds shapes: a page or a master. It numbers their IDs.</summary>
    internal interface IShapeHost
    {
        Document Document { get; }
        int NextShapeId();
    }

    /// <summary>Microsoft Visio Shape object; a page's or master's sheet is a shape too.</summary>
    public class Shape : IVShape
    {
        internal readonly IShapeHost host;
        internal readonly Shape parent;
        internal Master master;
        internal readonly SortedDictionary<short, List<Row>> sections = new SortedDictionary<short, List<Row>>();
        private readonly Shapes shapes;
        private readonly int id;
        private string name;
        private string text = "";
        private string data1 = "", data2 = "", data3 = "";
        internal string uniqueID = "";

        internal Shape(IShapeHost host, Shape parent, int id, string name = null)
        {
            this.host = host;
            this.parent = parent;
            this.id = id;
            this.name = name ?? "Sheet." + id;
            shapes = new Shapes();
        }

        public int ID { get { return id; } }
        public string Name { get { return name; } set { name = value ?? ""; Touch(); } }
        /// <summary>
        /// Keeps one name for both properties, so setting NameU also changes Name; in Visio, Name
        /// (local) and NameU (universal) are separate names that can differ.
        /// </summary>
        public string NameU { get { return name; } set { Name = value; } }
        public string Text
        {
            get { return text; }
            set
            {
                string old = text;
                text = value ?? "";
                Touch();
                if (old != text) RaiseChanged(doc => doc.OnTextChanged(this));
            }
        }
        public string Data1 { get { return data1; } set { data1 = value ?? ""; Touch(); } }
        public string Data2 { get { return data2; } set { data2 = value ?? ""; Touch(); } }
        public string Data3 { get { return data3; } set { data3 = value ?? ""; Touch(); } }

        /// <summary>The master this shape is an instance of, or null.</summary>
        public Master Master { get { return master; } }
        /// <summary>The sub-shapes of a group; of a page's sheet, the page's shapes.</summary>
        public Shapes Shapes { get { return shapes; } }
        public Page ContainingPage { get { return host as Page; } }

        /// <summary>Connections in which this shape is glued to another (it is the FromSheet).</summary>
        public Connects Connects { get { return new Connects(ConnectsWhere(c => c.FromSheet == this)); } }
        /// <summary>Connections of other shapes glued to this one (it is the ToSheet).</summary>
        public Connects FromConnects { get { return new Connects(ConnectsWhere(c => c.ToSheet == this)); } }

        public string get_UniqueID(short fUniqueID)
        {
            if (fUniqueID == (short)VisUniqueIDArgs.visDeleteGUID)
            {
                uniqueID = "";
                Touch();
            }
            else if (fUniqueID == (short)VisUniqueIDArgs.visGetOrMakeGUID && uniqueID.Length == 0)
            {
                uniqueID = Guid.NewGuid().ToString("B").ToUpperInvariant();
                Touch();
            }
            return uniqueID;
        }

        public IndexedProperty<string> UniqueID { get { return new IndexedProperty<string>(f => get_UniqueID(Convert.ToInt16(f))); } }

        public IndexedProperty<Cell> CellsU { get { return new IndexedProperty<Cell>(n => get_CellsU((string)n)); } }

        /// <summary>
        /// Passes the local name straight to get_CellsU, so only universal cell names are
        /// understood here; Visio parses a local cell name in the user's language.
        /// </summary>
        public Cell get_Cells(string localeSpecificCellName)
        {
            return get_CellsU(localeSpecificCellName);
        }

        public Cell get_CellsU(string localeIndependentCellName)
        {
            Cell cell = FindCell(localeIndependentCellName);
            if (cell == null) throw new ArgumentException("The shape " + name + " has no cell " + localeIndependentCellName + ".");
            return cell;
        }

        /// <summary>
        /// For sections that are not named, this adds empty rows up to the index asked for, so
        /// reading a cell never fails there and grows the shape; Visio does not add rows on a read
        /// and fails for a row that does not exist.
        /// </summary>
        public Cell get_CellsSRC(short Section, short Row, short Column)
        {
            Row row = RowAt(Section, Row, !CellNames.IsNamedSection(Section));
            if (row == null) throw new ArgumentException(string.Format("The shape {0} has no row {1} in section {2}.", name, Row, Section));
            return new Cell(this, row, Section, Column);
        }

        /// <summary>
        /// Treats the local name as universal, as get_Cells does.
        /// </summary>
        public short get_CellExists(string localeSpecificCellName, short fExistsLocally)
        {
            return get_CellExistsU(localeSpecificCellName, fExistsLocally);
        }

        /// <summary>
        /// Ignores fExistsLocally, so a cell counts as present whether or not it is local; Visio
        /// uses that flag to leave out cells inherited from a master. For a cell of a fixed row,
        /// FindCell makes the missing rows, so this check adds rows to the shape, which Visio's
        /// CellExists never does.
        /// </summary>
        public short get_CellExistsU(string localeIndependentCellName, short fExistsLocally)
        {
            return (short)(FindCell(localeIndependentCellName) != null ? -1 : 0);
        }

        /// <summary>
        /// Ignores fExistsLocally, as get_CellExistsU does.
        /// </summary>
        public short get_CellsSRCExists(short Section, short Row, short Column, short fExistsLocally)
        {
            return (short)(!CellNames.IsNamedSection(Section) || RowAt(Section, Row, false) != null ? -1 : 0);
        }

        /// <summary>
        /// Ignores fExistsLocally, as get_CellExistsU does.
        /// </summary>
        public short get_SectionExists(short Section, short fExistsLocally)
        {
            return (short)(Section == (short)VisSectionIndices.visSectionObject || get_RowCount(Section) > 0 ? -1 : 0);
        }

        public short get_RowCount(short Section)
        {
            List<Row> rows;
            return (short)(sections.TryGetValue(Section, out rows) ? rows.Count : 0);
        }

        public short get_CellsRowIndex(string localeSpecificCellName)
        {
            return get_CellsRowIndexU(localeSpecificCellName);
        }

        public short get_CellsRowIndexU(string localeIndependentCellName)
        {
            return get_CellsU(localeIndependentCellName).Row;
        }

        /// <summary>Adds a named row at the end of a section (Prop, User, Actions) and returns its index.</summary>
        public short AddNamedRow(short Section, string RowName, short RowTag)
        {
            if (string.IsNullOrEmpty(RowName) || RowName.Contains("."))
                throw new ArgumentException("Invalid row name: " + RowName);
            if (FindRow(Section, RowName) != null)
                throw new ArgumentException("The shape " + name + " already has a row " + RowName + ".");
            List<Row> rows = RowsOf(Section);
            rows.Add(new Row { Name = RowName, Tag = RowTag });
            Touch();
            return (short)(rows.Count - 1);
        }

        /// <summary>Adds a row at an index (visRowLast: at the end); rows of named sections get the name Row_N.</summary>
        public short AddRow(short Section, short Row, short RowTag)
        {
            List<Row> rows = RowsOf(Section);
            int index = Row < 0 || Row > rows.Count ? rows.Count : Row;
            string rowName = null;
            for (int n = rows.Count + 1; CellNames.IsNamedSection(Section) && rowName == null; n++)
                if (FindRow(Section, "Row_" + n) == null) rowName = "Row_" + n;
            rows.Insert(index, new Row { Name = rowName, Tag = RowTag });
            Touch();
            return (short)index;
        }

        public void DeleteRow(short Section, short Row)
        {
            List<Row> rows;
            if (!sections.TryGetValue(Section, out rows) || Row < 0 || Row >= rows.Count)
                throw new ArgumentException(string.Format("The shape {0} has no row {1} in section {2}.", name, Row, Section));
            rows.RemoveAt(Row);
            Touch();
        }

        /// <summary>Removes the shape (and its sub-shapes and connections) from its page or master.</summary>
        public void Delete()
        {
            if (parent == null) throw new InvalidOperationException("A sheet cannot be deleted.");
            Page page = ContainingPage;
            List<Shape> gone = Flatten(this).ToList();
            Document doc = host.Document;
            if (doc != null) foreach (Shape shape in gone) doc.OnBeforeShapeDelete(shape);
            if (page != null) page.Unglue(gone);
            if (doc != null) doc.Application.ActiveWindow.Forget(gone);
            parent.shapes.items.Remove(this);
            Touch();
        }

        internal void Touch()
        {
            Document doc = host.Document;
            if (doc != null) doc.Touch();
        }

        /// <summary>Raises an event of the document the shape is in (after the change, as Visio does).</summary>
        internal void RaiseChanged(Action<Document> raise)
        {
            Document doc = host.Document;
            if (doc != null) raise(doc);
        }

        internal static IEnumerable<Shape> Flatten(Shape shape)
        {
            yield return shape;
            foreach (Shape child in shape.shapes.items)
                foreach (Shape s in Flatten(child)) yield return s;
        }

        internal int IndexOfRow(short section, Row row)
        {
            List<Row> rows;
            return sections.TryGetValue(section, out rows) ? rows.IndexOf(row) : -1;
        }

        internal List<Row> RowsOf(short section)
        {
            List<Row> rows;
            if (!sections.TryGetValue(section, out rows)) sections[section] = rows = new List<Row>();
            return rows;
        }

        /// <summary>The row at an index; fixed rows are made on demand.</summary>
        internal Row RowAt(short section, short row, bool make)
        {
            List<Row> rows;
            if (!sections.TryGetValue(section, out rows))
            {
                if (!make) return null;
                rows = RowsOf(section);
            }
            while (make && row >= rows.Count) rows.Add(new Row());
            return row >= 0 && row < rows.Count ? rows[row] : null;
        }

        internal Row FindRow(short section, string rowName)
        {
            List<Row> rows;
            if (!sections.TryGetValue(section, out rows)) return null;
            return rows.FirstOrDefault(r => string.Equals(r.Name, rowName, StringComparison.OrdinalIgnoreCase));
        }

        internal Cell FindCell(string cellName)
        {
            short section, row, column;
            string rowName;
            if (!CellNames.TryParse(cellName, out section, out row, out rowName, out column)) return null;
            Row r = rowName == null ? RowAt(section, row, true) : FindRow(section, rowName);
            return r == null ? null : new Cell(this, r, section, column);
        }

        /// <summary>The number a cell's formula results in, or a default when it has none.</summary>
        internal double Number(string cellName, double dflt)
        {
            Cell cell = FindCell(cellName);
            return cell == null || cell.Formula.Length == 0 ? dflt : cell.ResultIU;
        }

        internal string FormulaOf(string cellName)
        {
            Cell cell = FindCell(cellName);
            return cell == null ? "" : cell.Formula;
        }

        internal void SetFormula(string cellName, string formula)
        {
            get_CellsU(cellName).FormulaU = formula;
        }

        /// <summary>A copy of this shape (rows, texts, data, sub-shapes) on another page or master.</summary>
        internal Shape CopyTo(IShapeHost target, Shape newParent)
        {
            Shape copy = new Shape(target, newParent, target.NextShapeId(), name);
            foreach (KeyValuePair<short, List<Row>> s in sections) copy.sections[s.Key] = s.Value.Select(r => r.Copy()).ToList();
            copy.text = text;
            copy.data1 = data1;
            copy.data2 = data2;
            copy.data3 = data3;
            copy.master = master == null || target.Document == null ? master : target.Document.Masters.Local(master);
            foreach (Shape child in shapes.items) child.CopyTo(target, copy);
            newParent.shapes.items.Add(copy);
            return copy;
        }

        private IEnumerable<Connect> ConnectsWhere(Func<Connect, bool> test)
        {
            Page page = ContainingPage;
            return page == null ? Enumerable.Empty<Connect>() : page.connects.Where(test);
        }
    }

    /// <summary>Microsoft Visio Shapes collection: the shapes of a page, a master or a group.</summary>
    public class Shapes : IVShapes
    {
        internal readonly List<Shape> items = new List<Shape>();

        internal Shapes()
        {
        }

        public int Count { get { return items.Count; } }

        /// <summary>A shape by 1-based index or by name.</summary>
        public Shape this[object NameOrIndex]
        {
            get
            {
                string key = NameOrIndex as string;
                Shape found = key != null
                    ? items.FirstOrDefault(s => string.Equals(s.Name, key, StringComparison.OrdinalIgnoreCase))
                    : Convert.ToInt32(NameOrIndex) >= 1 && Convert.ToInt32(NameOrIndex) <= items.Count ? items[Convert.ToInt32(NameOrIndex) - 1] : null;
                if (found == null) throw new ArgumentException("No shape " + NameOrIndex + ".");
                return found;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToList().GetEnumerator();
        }
    }

    /// <summary>Microsoft Visio Connect object: a cell of one shape glued to a cell of another.</summary>
    public class Connect
    {
        private readonly Shape from, to;
        internal readonly short[] fromCell, toCell;

        internal Connect(Shape from, short fromSection, short fromRow, short fromColumn, Shape to, short toSection, short toRow, short toColumn)
        {
            this.from = from;
            this.to = to;
            fromCell = new[] { fromSection, fromRow, fromColumn };
            toCell = new[] { toSection, toRow, toColumn };
        }

        public Shape FromSheet { get { return from; } }
        public Shape ToSheet { get { return to; } }
    }

    /// <summary>Microsoft Visio Connects collection.</summary>
    public class Connects : IEnumerable
    {
        private readonly List<Connect> items;

        internal Connects(IEnumerable<Connect> items)
        {
            this.items = items.ToList();
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
