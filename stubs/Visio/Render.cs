// Stand-in for Microsoft Visio (not rebuilt): drawing a page's shapes with System.Drawing, for the drawing control,
// pictures, Page.Export (image by extension), Document.ExportAsFixedFormat (a minimal PDF holding each page as an
// image) and Document.PrintOut (System.Drawing.Printing). Shapes are boxes with their text; one-dimensional shapes
// (BeginX ... EndY) are lines. Page coordinates are inches from the bottom left, as in Visio.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Visio
{
    internal static class Render
    {
        internal const double Dpi = 96;

        private static readonly Color[] Palette =
        {
            Color.Black, Color.White, Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Magenta, Color.Cyan,
            Color.FromArgb(128, 0, 0), Color.FromArgb(0, 128, 0), Color.FromArgb(0, 0, 128), Color.FromArgb(128, 128, 0),
            Color.FromArgb(128, 0, 128), Color.FromArgb(0, 128, 128), Color.FromArgb(192, 192, 192), Color.FromArgb(230, 230, 230),
            Color.FromArgb(205, 205, 205), Color.FromArgb(179, 179, 179), Color.FromArgb(153, 153, 153), Color.FromArgb(128, 128, 128),
            Color.FromArgb(102, 102, 102), Color.FromArgb(77, 77, 77), Color.FromArgb(51, 51, 51), Color.FromArgb(26, 26, 26),
        };

        /// <summary>How inches map to a surface: pixels per inch and where the page's top left lands.</summary>
        internal struct View
        {
            public double Scale, Left, Top, PageHeight;

            public PointF Map(double x, double y)
            {
                return new PointF((float)(Left + x * Scale), (float)(Top + (PageHeight - y) * Scale));
            }
        }

        /// <summary>A shape's box in its parent's coordinates: X left, Y bottom, inches.</summary>
        internal static RectangleF Box(Shape s)
        {
            double w = s.Number("Width", 0), h = s.Number("Height", 0);
            double left = s.Number("PinX", 0) - s.Number("LocPinX", w / 2);
            double bottom = s.Number("PinY", 0) - s.Number("LocPinY", h / 2);
            return new RectangleF((float)left, (float)bottom, (float)w, (float)h);
        }

        private static bool IsLine(Shape s)
        {
            return s.FormulaOf("BeginX").Length > 0 && s.FormulaOf("EndX").Length > 0;
        }

        /// <summary>A top-level shape's box on the page (inches).</summary>
        private static RectangleF PageBox(Shape s)
        {
            if (!IsLine(s)) return Box(s);
            double x1 = s.Number("BeginX", 0), y1 = s.Number("BeginY", 0), x2 = s.Number("EndX", 0), y2 = s.Number("EndY", 0);
            return RectangleF.FromLTRB((float)Math.Min(x1, x2), (float)Math.Min(y1, y2), (float)Math.Max(x1, x2), (float)Math.Max(y1, y2));
        }

        /// <summary>Draws the page (white sheet, optional grid) and its shapes, or only some top-level shapes.</summary>
        internal static void Draw(Graphics g, Page page, View v, ICollection<Shape> only, Func<Shape, bool> selected, bool black, bool grid, float minTextPixels = 1)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF tl = v.Map(0, page.Height), br = v.Map(page.Width, 0);
            g.FillRectangle(Brushes.White, tl.X, tl.Y, br.X - tl.X, br.Y - tl.Y);
            if (grid)
            {
                using (Pen pen = new Pen(Color.FromArgb(225, 225, 235)))
                {
                    for (double x = 0.5; x < page.Width; x += 0.5) g.DrawLine(pen, v.Map(x, 0), v.Map(x, page.Height));
                    for (double y = 0.5; y < page.Height; y += 0.5) g.DrawLine(pen, v.Map(0, y), v.Map(page.Width, y));
                }
            }
            foreach (Shape s in page.Shapes.items)
                if (only == null || only.Contains(s)) DrawShape(g, s, v, 0, 0, selected, black, minTextPixels);
        }

        private static void DrawShape(Graphics g, Shape s, View v, double ox, double oy, Func<Shape, bool> selected, bool black, float minTextPixels)
        {
            float penWidth = (float)Math.Max(1, v.Scale / Dpi);
            Color line = black ? Color.Black : ColorOf(s.FormulaOf("LineColor"), Color.Black);
            bool noLine = s.FormulaOf("LinePattern").Trim() == "0";
            RectangleF r;
            // Shapes are drawn only as lines or boxes here, from their transform cells. Visio
            // draws each shape's geometry sections, so ellipses or arcs come out as boxes in this
            // stub.
            if (IsLine(s))
            {
                PointF a = v.Map(ox + s.Number("BeginX", 0), oy + s.Number("BeginY", 0));
                PointF b = v.Map(ox + s.Number("EndX", 0), oy + s.Number("EndY", 0));
                if (!noLine) using (Pen pen = new Pen(line, penWidth)) g.DrawLine(pen, a, b);
                r = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
            }
            else
            {
                RectangleF box = Box(s);
                PointF tl = v.Map(ox + box.X, oy + box.Y + box.Height);
                r = new RectangleF(tl.X, tl.Y, (float)(box.Width * v.Scale), (float)(box.Height * v.Scale));
                if (s.FormulaOf("FillPattern").Trim() != "0")
                    using (Brush fill = new SolidBrush(black ? Color.White : ColorOf(s.FormulaOf("FillForegnd"), Color.White)))
                        g.FillRectangle(fill, r);
                if (!noLine && s.Shapes.Count == 0)
                    using (Pen pen = new Pen(line, penWidth)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                foreach (Shape child in s.Shapes.items) DrawShape(g, child, v, ox + box.X, oy + box.Y, selected, black, minTextPixels);
            }
            if (s.Text.Length > 0)
            {
                // Text is always sans serif at 8 points, scaled by the view. Visio takes the font,
                // size and alignment from the shape's character and paragraph cells.
                using (Font font = new Font(FontFamily.GenericSansSerif, (float)Math.Max(minTextPixels, 8.0 / 72 * v.Scale), GraphicsUnit.Pixel))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                                {
                    RectangleF textBox = r.Height < font.Height ? RectangleF.Inflate(r, 0, font.Height) : r;
                    g.DrawString(s.Text, font, Brushes.Black, RectangleF.Inflate(textBox, Math.Max(0, 40 - r.Width / 2), 0), format);
                }
            }
            if (selected != null && selected(s))
                using (Pen pen = new Pen(Color.FromArgb(0, 120, 215), 1) { DashStyle = DashStyle.Dash })
                    g.DrawRectangle(pen, r.X - 3, r.Y - 3, r.Width + 6, r.Height + 6);
        }

        /// <summary>Where a connection is glued: the connector's begin or end, else the glued shape's pin.</summary>
        internal static PointF GluePoint(Connect c, View v)
        {
            Shape s = c.FromSheet;
            // A connection that is not at a connector's begin or end is placed at the glued
            // shape's pin here, not at a connection point as in Visio.
            bool oneD = IsLine(s) && c.fromCell[0] == 1 && c.fromCell[1] == 4;
            string end = c.fromCell[2] < 2 ? "Begin" : "End";
            return oneD ? v.Map(s.Number(end + "X", 0), s.Number(end + "Y", 0)) : v.Map(s.Number("PinX", 0), s.Number("PinY", 0));
        }

        /// <summary>The top-level shape at a point of the page (inches), the topmost first.</summary>
        internal static Shape HitTest(Page page, double x, double y, double tolerance)
        {
            for (int i = page.Shapes.items.Count - 1; i >= 0; i--)
            {
                Shape s = page.Shapes.items[i];
                RectangleF b = RectangleF.Inflate(PageBox(s), (float)tolerance, (float)tolerance);
                if (x >= b.Left && x <= b.Right && y >= b.Top && y <= b.Bottom) return s;
            }
            return null;
        }

        /// <summary>An image of the page at 96 dpi; of some shapes only, cropped to them.</summary>
        internal static Bitmap PageImage(Page page, ICollection<Shape> only)
        {
            RectangleF area = new RectangleF(0, 0, (float)page.Width, (float)page.Height);
            if (only != null && only.Count > 0)
            {
                area = only.Select(PageBox).Aggregate(RectangleF.Union);
                area.Inflate(0.1f, 0.1f);
            }
            int w = Math.Max(1, (int)Math.Ceiling(area.Width * Dpi)), h = Math.Max(1, (int)Math.Ceiling(area.Height * Dpi));
            Bitmap bmp = new Bitmap(w, h);
            bmp.SetResolution((float)Dpi, (float)Dpi);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                View v = new View { Scale = Dpi, Left = -area.Left * Dpi, Top = -(page.Height - area.Bottom) * Dpi, PageHeight = page.Height };
                Draw(g, page, v, only, null, false, false);
            }
            return bmp;
        }

        /// <summary>Writes an image of the page; the format follows the file's extension.</summary>
        internal static void Export(Page page, string fileName)
        {
            string path = DrawingFile.LocalPath(fileName);
            ImageFormat format;
            // Only these raster formats are written. Visio's Page.Export also writes others, such
            // as SVG or EMF, and those throw ArgumentException here.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png": format = ImageFormat.Png; break;
                case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
                case ".bmp": format = ImageFormat.Bmp; break;
                case ".gif": format = ImageFormat.Gif; break;
                case ".tif": case ".tiff": format = ImageFormat.Tiff; break;
                default: throw new ArgumentException("Cannot export a page as " + Path.GetExtension(path) + ": use .png, .jpg, .bmp, .gif or .tif.");
            }
            using (Bitmap bmp = PageImage(page, null)) bmp.Save(path, format);
        }

        private static ICollection<Shape> SelectedOn(Page page, bool selectionOnly)
        {
            if (!selectionOnly) return null;
            Window w = page.Document.Application.ActiveWindow;
            return page.Shapes.items.Where(w.IsSelected).ToList();
        }

        /// <summary>Writes a PDF with one page per drawing page, each holding the page's image (JPEG).</summary>
        internal static void WritePdf(string path, List<Page> pages, bool selectionOnly, bool black)
        {
            // Each page becomes one JPEG image inside the PDF, so lines and text are not kept as
            // vector content as they are in Visio's ExportAsFixedFormat.
            List<byte[]> objects = new List<byte[]>();
            Func<string, byte[]> ascii = Encoding.ASCII.GetBytes;
            string kids = string.Join(" ", pages.Select((p, i) => (3 + 3 * i) + " 0 R"));
            objects.Add(ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] jpeg;
                int w, h;
                using (Bitmap bmp = PageImage(pages[i], SelectedOn(pages[i], selectionOnly)))
                using (MemoryStream ms = new MemoryStream())
                {
                    if (black) Grey(bmp);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    jpeg = ms.ToArray();
                    w = bmp.Width;
                    h = bmp.Height;
                }
                string pw = (w * 72 / Dpi).ToString("0.##", CultureInfo.InvariantCulture), ph = (h * 72 / Dpi).ToString("0.##", CultureInfo.InvariantCulture);
                string content = "q " + pw + " 0 0 " + ph + " 0 0 cm /Im0 Do Q";
                objects.Add(ascii(string.Format("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /XObject << /Im0 {2} 0 R >> >> /Contents {3} 0 R >>",
                    pw, ph, 5 + 3 * i, 4 + 3 * i)));
                objects.Add(ascii("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"));
                objects.Add(ascii(string.Format("<< /Type /XObject /Subtype /Image /Width {0} /Height {1} /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length {2} >>\nstream\n",
                    w, h, jpeg.Length)).Concat(jpeg).Concat(ascii("\nendstream")).ToArray());
            }
            using (FileStream fs = File.Create(path))
            {
                List<long> offsets = new List<long>();
                Action<byte[]> put = b => fs.Write(b, 0, b.Length);
                put(ascii("%PDF-1.4\n"));
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    put(ascii((i + 1) + " 0 obj\n"));
                    put(objects[i]);
                    put(ascii("\nendobj\n"));
                }
                long xref = fs.Position;
                StringBuilder sb = new StringBuilder();
                sb.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long o in offsets) sb.Append(o.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                sb.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
                put(ascii(sb.ToString()));
            }
        }

        /// <summary>Prints the pages, each fitted into the paper's margins.</summary>
        internal static void Print(Document doc, List<Page> pages, bool selectionOnly, string printer, bool toFile, string file, int copies, bool collate, bool black)
        {
            if (pages.Count == 0) return;
            // Without an installed printer, printing to a file writes this stub's image PDF
            // instead of a printer driver's output. With a printer installed, the file is whatever
            // that driver writes.
            if (toFile && PrinterSettings.InstalledPrinters.Count == 0)
            {
                // No printer to render for: the file gets the pages as a PDF, as a PDF printer would write them.
                WritePdf(DrawingFile.LocalPath(file), pages, selectionOnly, black);
                return;
            }
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DocumentName = doc.Name;
                if (!string.IsNullOrEmpty(printer)) pd.PrinterSettings.PrinterName = printer;
                pd.PrinterSettings.Copies = (short)Math.Max(1, copies);
                pd.PrinterSettings.Collate = collate;
                if (toFile)
                {
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = DrawingFile.LocalPath(file);
                }
                int next = 0;
                pd.PrintPage += (sender, e) =>
                {
                    Page page = pages[next++];
                    Rectangle mb = e.MarginBounds;
                    // Each page is scaled to fit the paper's margins, keeping its proportions.
                    // Visio instead prints by the page's print setup, such as its scale and
                    // tiling.
                    double scale = Math.Min(mb.Width / page.Width, mb.Height / page.Height);
                    View v = new View { Scale = scale, Left = mb.Left, Top = mb.Top, PageHeight = page.Height };
                    Draw(e.Graphics, page, v, SelectedOn(page, selectionOnly), null, black, false);
                    e.HasMorePages = next < pages.Count;
                };
                pd.Print();
            }
        }

        /// <summary>A colour cell: a palette index, RGB(r,g,b) or #rrggbb.</summary>
        internal static Color ColorOf(string formula, Color dflt)
        {
            string f = (formula ?? "").Trim().Trim('"', '=').Trim();
            if (f.Length == 0) return dflt;
            Match rgb = Regex.Match(f, @"^RGB\s*\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)$", RegexOptions.IgnoreCase);
            if (rgb.Success)
                return Color.FromArgb(Math.Min(255, int.Parse(rgb.Groups[1].Value)), Math.Min(255, int.Parse(rgb.Groups[2].Value)), Math.Min(255, int.Parse(rgb.Groups[3].Value)));
            int value;
            if (f.StartsWith("#") && int.TryParse(f.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                return Color.FromArgb(value >> 16 & 255, value >> 8 & 255, value & 255);
            double index;
            return Formulas.TryNumber(f, out index) && index >= 0 && index < Palette.Length ? Palette[(int)index] : dflt;
        }

        /// <summary>An OLE colour (0x00BBGGRR).</summary>
        internal static Color OleColor(uint color)
        {
            return Color.FromArgb((int)(color & 255), (int)(color >> 8 & 255), (int)(color >> 16 & 255));
        }

        private static void Grey(Bitmap bmp)
        {
            for (int y = 0; y < bmp.Height; y++)
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    int l = (c.R * 30 + c.G * 59 + c.B * 11) / 100;
                    bmp.SetPixel(x, y, l > 250 ? Color.White : Color.Black);
                }
        }
    }
}
