// Stand-in for Microsoft Visio (not rebuilt): ShapeSheet cells. A cell lives in a shape's section and row and is
// reached by (section, row, column) or by name (PinX, Prop.X, Prop.X.Label, User.X, Actions.X.Menu ...). It holds
// a formula; there is no formula language: a quoted formula ("\"abc\"") results in its text, a number (with or
// without a unit) in that number, TRUE/FALSE in 1/0, anything else in its own text and 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Visio
{
    /// <summary>A ShapeSheet row: its name (rows of the Prop, User and Actions sections), tag and cell formulas.</summary>
    internal sealed class Row
    {
        public string Name;
        public short Tag;
        public readonly Dictionary<short, string> Formulas = new Dictionary<short, string>();

        public Row Copy()
        {
            Row row = new Row { Name = Name, Tag = Tag };
            foreach (KeyValuePair<short, string> f in Formulas) row.Formulas[f.Key] = f.Value;
            return row;
        }
    }

    /// <summary>Cell names and the (section, row, column) they stand for.</summary>
    internal static class CellNames
    {
        /// <summary>
        /// Only these fixed cell names parse in this stub, while Visio knows every ShapeSheet cell
        /// name; any other name fails TryParse and gets a Cell[section,row,column] name from
        /// NameOf.
        /// </summary>
        private static readonly Dictionary<string, short[]> Fixed = new Dictionary<string, short[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "PinX", new short[] { 1, 1, 0 } }, { "PinY", new short[] { 1, 1, 1 } },
            { "Width", new short[] { 1, 1, 2 } }, { "Height", new short[] { 1, 1, 3 } },
            { "LocPinX", new short[] { 1, 1, 4 } }, { "LocPinY", new short[] { 1, 1, 5 } },
            { "LineWeight", new short[] { 1, 2, 0 } }, { "LineColor", new short[] { 1, 2, 1 } }, { "LinePattern", new short[] { 1, 2, 2 } },
            { "FillForegnd", new short[] { 1, 3, 0 } }, { "FillBkgnd", new short[] { 1, 3, 1 } }, { "FillPattern", new short[] { 1, 3, 2 } },
            { "BeginX", new short[] { 1, 4, 0 } }, { "BeginY", new short[] { 1, 4, 1 } },
            { "EndX", new short[] { 1, 4, 2 } }, { "EndY", new short[] { 1, 4, 3 } },
            { "PageWidth", new short[] { 1, 10, 0 } }, { "PageHeight", new short[] { 1, 10, 1 } },
        };

        // Named-row sections: prefix, section index, default column and the column names.
        private static readonly object[][] Named =
        {
            new object[] { "Prop", (short)243, (short)0, new[] { "Value", "Prompt", "Label", "Format", "SortKey", "Type", "Invisible", "Ask" } },
            new object[] { "User", (short)242, (short)0, new[] { "Value", "Prompt" } },
            new object[] { "Actions", (short)240, (short)3, new[] { "Menu", "Prompt", "Help", "Action", "Checked", "Disabled" } },
        };

        public static bool IsNamedSection(short section)
        {
            return section == 240 || section == 242 || section == 243;
        }

        /// <summary>Reads a cell name: a fixed cell gives its row, a named-row cell gives its row name (row -1).</summary>
        public static bool TryParse(string name, out short section, out short row, out string rowName, out short column)
        {
            section = row = column = -1;
            rowName = null;
            if (string.IsNullOrEmpty(name)) return false;
            short[] src;
            if (Fixed.TryGetValue(name, out src))
            {
                section = src[0]; row = src[1]; column = src[2];
                return true;
            }
            string[] parts = name.Split('.');
            if (parts.Length < 2 || parts.Length > 3 || parts[1].Length == 0) return false;
            foreach (object[] n in Named)
            {
                if (!string.Equals(parts[0], (string)n[0], StringComparison.OrdinalIgnoreCase)) continue;
                string[] columns = (string[])n[3];
                column = (short)n[2];
                if (parts.Length == 3)
                {
                    column = (short)Array.FindIndex(columns, c => string.Equals(c, parts[2], StringComparison.OrdinalIgnoreCase));
                    if (column < 0) return false;
                }
                section = (short)n[1];
                rowName = parts[1];
                return true;
            }
            return false;
        }

        public static string NameOf(short section, short row, string rowName, short column)
        {
            foreach (KeyValuePair<string, short[]> f in Fixed)
                if (f.Value[0] == section && f.Value[1] == row && f.Value[2] == column) return f.Key;
            foreach (object[] n in Named)
            {
                if ((short)n[1] != section) continue;
                string[] columns = (string[])n[3];
                string name = n[0] + "." + rowName;
                return column == (short)n[2] ? name : column < columns.Length ? name + "." + columns[column] : name;
            }
            return string.Format(CultureInfo.InvariantCulture, "Cell[{0},{1},{2}]", section, row, column);
        }
    }

    /// <summary>What a formula results in.</summary>
    internal static class Formulas
    {
        private static readonly Regex NumberWithUnit = new Regex(@"^\s*([-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?)\s*[A-Za-z\.%]*\s*$");

        public static bool TryString(string formula, out string text)
        {
            text = null;
            string f = Strip(formula);
            if (f.Length < 2 || f[0] != '"' || f[f.Length - 1] != '"') return false;
            text = f.Substring(1, f.Length - 2).Replace("\"\"", "\"");
            return true;
        }

        public static bool TryNumber(string formula, out double value)
        {
            value = 0;
            string f = Strip(formula);
            string text;
            if (TryString(f, out text)) f = text;
            if (string.Equals(f, "TRUE", StringComparison.OrdinalIgnoreCase)) { value = 1; return true; }
            if (string.Equals(f, "FALSE", StringComparison.OrdinalIgnoreCase)) { value = 0; return true; }
            // The unit is matched and dropped, so "10 mm" gives 10 in this stub, while Visio
            // converts it to internal units (inches), about 0.3937.
            Match m = NumberWithUnit.Match(f);
            return m.Success && double.TryParse(m.Groups[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static double Number(string formula)
        {
            double value;
            return TryNumber(formula, out value) ? value : 0;
        }

        public static string Text(string formula)
        {
            string text;
            if (TryString(formula, out text)) return text;
            string f = Strip(formula);
            if (f.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || f.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return f.ToUpperInvariant();
            double value;
            return NumberWithUnit.IsMatch(f) && TryNumber(f, out value) ? value.ToString(CultureInfo.InvariantCulture) : f;
        }

        public static string Of(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Strip(string formula)
        {
            string f = (formula ?? "").Trim();
            return f.StartsWith("=", StringComparison.Ordinal) ? f.Substring(1).Trim() : f;
        }
    }

    /// <summary>A COM indexed property as C# reaches it: <c>cell.ResultStr[units]</c>, <c>shape.CellsU[name]</c>.</summary>
    public sealed class IndexedProperty<T>
    {
        private readonly Func<object, T> get;
        private readonly Action<object, T> set;

        internal IndexedProperty(Func<object, T> get, Action<object, T> set = null)
        {
            this.get = get;
            this.set = set;
        }

        public T this[object index]
        {
            get { return get(index); }
            set
            {
                if (set == null) throw new NotSupportedException("This property is read-only.");
                set(index, value);
            }
        }
    }

    /// <summary>A COM indexed property of two arguments as C# reaches it: <c>cell.ResultInt[units, round]</c>.</summary>
    public sealed class IndexedProperty2<T>
    {
        private readonly Func<object, short, T> get;

        internal IndexedProperty2(Func<object, short, T> get)
        {
            this.get = get;
        }

        public T this[object index, short argument]
        {
            get { return get(index, argument); }
        }
    }

    /// <summary>Microsoft Visio Cell object.</summary>
    public class Cell : IVCell
    {
        private readonly Shape shape;
        private readonly Row row;
        private readonly short section;
        private readonly short column;

        internal Cell(Shape shape, Row row, short section, short column)
        {
            this.shape = shape;
            this.row = row;
            this.section = section;
            this.column = column;
        }

        public Shape Shape { get { return shape; } }
        internal short Row { get { return (short)Live(); } }
        public string Name { get { return CellNames.NameOf(section, Row, row.Name, column); } }

        public string Formula
        {
            get
            {
                Live();
                string f;
                return row.Formulas.TryGetValue(column, out f) ? f : "";
            }
            set
            {
                Live();
                string old = Formula;
                // The stub stores any text without checking it, while Visio parses the formula and
                // raises an error on one it cannot read.
                row.Formulas[column] = value ?? "";
                shape.Touch();
                if (old != row.Formulas[column]) shape.RaiseChanged(doc => doc.OnCellChanged(this));
            }
        }

        public string FormulaU
        {
            // The stub makes this the same as Formula, while in Visio Formula uses the local
            // syntax and FormulaU the universal one.
            get { return Formula; }
            set { Formula = value; }
        }

        /// <summary>The result in internal units.</summary>
        public double ResultIU
        {
            get { return Formulas.Number(Formula); }
            set { Formula = Formulas.Of(value); }
        }

        public IndexedProperty<double> Result { get { return new IndexedProperty<double>(get_Result, set_Result); } }
        public IndexedProperty<string> ResultStr { get { return new IndexedProperty<string>(get_ResultStr); } }
        public IndexedProperty2<int> ResultInt { get { return new IndexedProperty2<int>(get_ResultInt); } }

        public double get_Result(object UnitsNameOrCode)
        {
            // The units are ignored in this stub and the internal value comes back: Result["mm"]
            // of a 1-inch cell gives 1 here but 25.4 in Visio.
            return ResultIU;
        }

        public void set_Result(object UnitsNameOrCode, double newValue)
        {
            // newValue is taken as internal units whatever units are named, while Visio converts
            // it from those units.
            ResultIU = newValue;
        }

        /// <summary>The result as text, whatever the units asked for (a string's text, a number's digits).</summary>
        public string get_ResultStr(object UnitsNameOrCode)
        {
            // The units are ignored in this stub, while Visio gives the result in the units asked
            // for.
            return Formulas.Text(Formula);
        }

        public int get_ResultInt(object UnitsNameOrCode, short fRound)
        {
            // The units are ignored here too. fRound works as in Visio: nonzero rounds and zero
            // truncates, so 2.5 gives 3 or 2.
            double value = ResultIU;
            return (int)(fRound != 0 ? Math.Round(value, MidpointRounding.AwayFromZero) : Math.Truncate(value));
        }

        /// <summary>Glues this cell of a shape (a connector's BeginX or EndX) to a cell of another shape on the same page.</summary>
        public void GlueTo(Cell CellObject)
        {
            Page page = shape.ContainingPage;
            if (page == null || CellObject == null || CellObject.shape.ContainingPage != page)
                throw new ArgumentException("Both cells must belong to shapes on the same page.");
            page.Glue(new Connect(shape, section, Row, column, CellObject.shape, CellObject.section, CellObject.Row, CellObject.column));
        }

        private int Live()
        {
            int index = shape.IndexOfRow(section, row);
            if (index < 0) throw new InvalidOperationException("The cell's row has been deleted.");
            return index;
        }
    }
}
