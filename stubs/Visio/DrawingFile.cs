// Stand-in for Microsoft Visio (not rebuilt): the stand-in's own file format. A document (drawing .vsd, stencil .vss,
// template .vst) is written as XML: its masters and pages, each sheet and shape with its ShapeSheet rows and cells,
// texts, data, sub-shapes and master, and each page's connections. Real Visio files cannot be read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Visio
{
    internal static class DrawingFile
    {
        /// <summary>A file name as the code gives it (Windows style) made usable here: backslashes become separators.</summary>
        internal static string LocalPath(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName)) throw new ArgumentException("No file name.");
            return Path.DirectorySeparatorChar == '/' ? fileName.Trim().Replace('\\', '/') : fileName.Trim();
        }

        internal static string KindOf(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            // Names ending .vssx and .vstx count as drawings in this stub, while Visio treats them
            // as a stencil and a template.
            return ext == ".vss" ? "Stencil" : ext == ".vst" ? "Template" : "Drawing";
        }

        internal static void Write(Document doc, string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            // The stub writes this plain XML for every extension, while Visio writes a binary file
            // for .vsd and a zipped package for .vsdx.
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartElement("VisioDocument");
                w.WriteAttributeString("Kind", KindOf(path));
                foreach (Master m in doc.Masters.items)
                {
                    w.WriteStartElement("Master");
                    w.WriteAttributeString("ID", Int(m.ID));
                    w.WriteAttributeString("Name", m.NameU);
                    WriteShape(w, m.Sheet);
                    w.WriteEndElement();
                }
                foreach (Page p in doc.Pages.items)
                {
                    w.WriteStartElement("Page");
                    w.WriteAttributeString("ID", Int(p.ID));
                    w.WriteAttributeString("Name", p.NameU);
                    WriteShape(w, p.PageSheet);
                    foreach (Connect c in p.connects)
                    {
                        w.WriteStartElement("Connect");
                        w.WriteAttributeString("From", Int(c.FromSheet.ID));
                        w.WriteAttributeString("FromCell", string.Join(",", c.fromCell));
                        w.WriteAttributeString("To", Int(c.ToSheet.ID));
                        w.WriteAttributeString("ToCell", string.Join(",", c.toCell));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        private static void WriteShape(XmlWriter w, Shape s)
        {
            w.WriteStartElement("Shape");
            w.WriteAttributeString("ID", Int(s.ID));
            w.WriteAttributeString("Name", s.NameU);
            if (s.master != null) w.WriteAttributeString("Master", s.master.NameU);
            Optional(w, "Text", s.Text);
            Optional(w, "Data1", s.Data1);
            Optional(w, "Data2", s.Data2);
            Optional(w, "Data3", s.Data3);
            Optional(w, "UniqueID", s.uniqueID);
            foreach (KeyValuePair<short, List<Row>> section in s.sections)
            {
                for (int i = 0; i < section.Value.Count; i++)
                {
                    Row row = section.Value[i];
                    if (row.Name == null && row.Formulas.Count == 0) continue;
                    w.WriteStartElement("Row");
                    w.WriteAttributeString("Section", Int(section.Key));
                    w.WriteAttributeString("Index", Int(i));
                    if (row.Name != null) w.WriteAttributeString("Name", row.Name);
                    if (row.Tag != 0) w.WriteAttributeString("Tag", Int(row.Tag));
                    foreach (KeyValuePair<short, string> f in row.Formulas)
                    {
                        w.WriteStartElement("Cell");
                        w.WriteAttributeString("Column", Int(f.Key));
                        w.WriteAttributeString("Formula", f.Value);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
            }
            foreach (Shape child in s.Shapes.items) WriteShape(w, child);
            w.WriteEndElement();
        }

        internal static void Read(Document doc, string path)
        {
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(path);
            }
            catch (XmlException e)
            {
                throw new InvalidDataException(path + " is not a document written by the Visio stand-in.", e);
            }
            XmlElement root = xml.DocumentElement;
            if (root == null || root.Name != "VisioDocument")
                throw new InvalidDataException(path + " is not a document written by the Visio stand-in.");
            foreach (XmlElement e in root.SelectNodes("Master"))
            {
                Master m = new Master(doc, Int(e, "ID"), e.GetAttribute("Name"));
                doc.Masters.items.Add(m);
                doc.nextMasterId = Math.Max(doc.nextMasterId, m.ID + 1);
                ReadRows(m.Sheet, (XmlElement)e.SelectSingleNode("Shape"), doc);
                m.nextShapeId = ReadChildren(m, m.Sheet, (XmlElement)e.SelectSingleNode("Shape"), doc) + 1;
            }
            foreach (XmlElement e in root.SelectNodes("Page"))
            {
                Page p = new Page(doc, Int(e, "ID"), e.GetAttribute("Name"));
                doc.Pages.items.Add(p);
                doc.nextPageId = Math.Max(doc.nextPageId, p.ID + 1);
                ReadRows(p.PageSheet, (XmlElement)e.SelectSingleNode("Shape"), doc);
                p.nextShapeId = ReadChildren(p, p.PageSheet, (XmlElement)e.SelectSingleNode("Shape"), doc) + 1;
                Dictionary<int, Shape> byId = p.AllShapes().ToDictionary(s => s.ID);
                foreach (XmlElement c in e.SelectNodes("Connect"))
                {
                    short[] from = Cells(c, "FromCell"), to = Cells(c, "ToCell");
                    p.connects.Add(new Connect(byId[Int(c, "From")], from[0], from[1], from[2], byId[Int(c, "To")], to[0], to[1], to[2]));
                }
            }
        }

        /// <summary>Reads a shape element's rows, texts, data and master into a shape.</summary>
        private static void ReadRows(Shape s, XmlElement e, Document doc)
        {
            if (e == null) return;
            s.sections.Clear();
            s.NameU = e.GetAttribute("Name");
            s.Text = e.GetAttribute("Text");
            s.Data1 = e.GetAttribute("Data1");
            s.Data2 = e.GetAttribute("Data2");
            s.Data3 = e.GetAttribute("Data3");
            s.uniqueID = e.GetAttribute("UniqueID");
            if (e.HasAttribute("Master")) s.master = doc.Masters[e.GetAttribute("Master")];
            foreach (XmlElement r in e.SelectNodes("Row"))
            {
                short section = (short)Int(r, "Section");
                Row row = CellNames.IsNamedSection(section) ? new Row() : s.RowAt(section, (short)Int(r, "Index"), true);
                if (CellNames.IsNamedSection(section)) s.RowsOf(section).Add(row);
                row.Name = r.HasAttribute("Name") ? r.GetAttribute("Name") : null;
                row.Tag = (short)(r.HasAttribute("Tag") ? Int(r, "Tag") : 0);
                foreach (XmlElement c in r.SelectNodes("Cell")) row.Formulas[(short)Int(c, "Column")] = c.GetAttribute("Formula");
            }
        }

        /// <summary>Reads the sub-shapes of a shape element; returns the highest shape ID met.</summary>
        private static int ReadChildren(IShapeHost host, Shape parent, XmlElement e, Document doc)
        {
            int maxId = 0;
            if (e == null) return maxId;
            foreach (XmlElement c in e.SelectNodes("Shape"))
            {
                Shape s = new Shape(host, parent, Int(c, "ID"));
                parent.Shapes.items.Add(s);
                ReadRows(s, c, doc);
                maxId = Math.Max(maxId, Math.Max(s.ID, ReadChildren(host, s, c, doc)));
            }
            return maxId;
        }

        private static void Optional(XmlWriter w, string name, string value)
        {
            if (!string.IsNullOrEmpty(value)) w.WriteAttributeString(name, value);
        }

        private static string Int(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static int Int(XmlElement e, string attribute)
        {
            return int.Parse(e.GetAttribute(attribute), CultureInfo.InvariantCulture);
        }

        private static short[] Cells(XmlElement e, string attribute)
        {
            return e.GetAttribute(attribute).Split(',').Select(v => short.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
