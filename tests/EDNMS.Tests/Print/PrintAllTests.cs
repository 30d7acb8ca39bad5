/*
 * Checks the print-all form: choosing a station's drawings, printing them, and the PrintVisio and
 * PrintDetail helpers it works with. Drawing saves a real Visio document and stores its bytes in
 * VisioImageInfo under a test station. The form lists a station's drawings, moves them into a
 * chosen list and prints the chosen ones. Each print opens a Form1 preview, so the test counts
 * open Form1 windows to see that a print happened. Drawings and stations are deleted at the end.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Framework.ControlUtil;
using Microsoft.Office.Interop.Visio;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]   // works in Portal.gc's folders: runs apart from the parallel tests
    public class PrintAllTests
    {
        /// <summary>A drawing of the station whose page holds one box with the text.</summary>
        private static VisioImageInfo Drawing(string stationId, string name, string status, string text)
        {
            // A separate Visio instance builds the drawing; the file is saved, read back as bytes
            // and deleted, so only the database copy remains.
            Document doc = new Microsoft.Office.Interop.Visio.Application().Documents.Add("");
            doc.Pages[1].DrawRectangle(1, 1, 4, 3).Text = text;
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vsd");
            doc.SaveAs(path);
            // A non-empty ApproveStatus appears in the form's list as a prefix on the label, for
            // example "已发布 | 一号图".
            VisioImageInfo info = new VisioImageInfo { VisioID = Guid.NewGuid().ToString(), VisioName = name, StationID = stationId,
                VisioType = "配网", ApproveStatus = status, TemplateID = Guid.NewGuid().ToString(), VisioImage = File.ReadAllBytes(path) };
            new VisioImageDAL().Insert(info, null);
            File.Delete(path);
            return info;
        }

        private static string[] Texts(ListBox list)
        {
            return list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void ChosenDrawingsAreListedAndPrintedThroughPrintDetail()
        {
            // Random station names keep the station list free of names from earlier runs.
            SubstationInfo station = new SubstationInfo { StationID = Guid.NewGuid().ToString(), StationName = "打印站" + Guid.NewGuid().ToString("N") };
            new SubStationDAL().Insert(station);
            VisioImageInfo first = Drawing(station.StationID, "一号图", "已发布", "1#杆"), second = Drawing(station.StationID, "二号图", "", "2#杆");
            SubstationInfo other = new SubstationInfo { StationID = Guid.NewGuid().ToString(), StationName = "打印站" + Guid.NewGuid().ToString("N") };
            new SubStationDAL().Insert(other);
            // third's name begins with second's name; the last step relies on this.
            VisioImageInfo third = Drawing(other.StationID, "二号图乙", "", "3#杆");

            using (PrintAll frm = new PrintAll())
            {
                frm.Show();
                ListBox stations = UiTest.Field<ListBox>(frm, "lstSubstation"), visios = UiTest.Field<ListBox>(frm, "lstVisio"), chosen = UiTest.Field<ListBox>(frm, "lstSelected");
                // Picking a station fills the drawing list; the labels are sorted by length
                // because the list's own order is not part of the check.
                stations.SelectedItem = stations.Items.Cast<CListItem>().Single(i => i.Value == station.StationID);
                Assert.Equal(new[] { "二号图", "已发布 | 一号图" }, Texts(visios).OrderBy(t => t.Length));

                // "单次选择 >" adds the selected drawing, "全部选择 >>" all of them, once each
                visios.SetSelected(visios.FindStringExact("二号图"), true);
                UiTest.Field<Button>(frm, "btnSelectOne").PerformClick();
                Assert.Equal(new[] { "二号图" }, Texts(chosen));
                // Select-all adds only what is not already chosen, so "二号图" stays listed once.
                UiTest.Field<Button>(frm, "btnSelectAll").PerformClick();
                Assert.Equal(new[] { "二号图", "已发布 | 一号图" }, Texts(chosen));
                chosen.SetSelected(0, true);
                UiTest.Field<Button>(frm, "btnRemoveOne").PerformClick();
                Assert.Equal(new[] { "已发布 | 一号图" }, Texts(chosen));

                // the chosen drawing is fetched and its page sent to the printer (scripts/printer's PDF printer)
                int previews = System.Windows.Forms.Application.OpenForms.OfType<Form1>().Count();
                UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                Assert.Equal(previews + 1, System.Windows.Forms.Application.OpenForms.OfType<Form1>().Count());

                // PrintVisio prints the drawing files it is given the same way
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".vsd");
                File.WriteAllBytes(file, second.VisioImage);
                new PrintVisio().PrintSelected(new System.Collections.Generic.List<string> { file });
                Assert.Equal(previews + 2, System.Windows.Forms.Application.OpenForms.OfType<Form1>().Count());
                File.Delete(file);
                // After PrintVisio, the form's drawing control still holds the drawing fetched by
                // btnPrint_Click, the first one.
                Page page = UiTest.Field<AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl>(frm, "ctrlDrawing").Document.Pages[1];
                Assert.Equal("1#杆", page.Shapes[1].Text);

                // PrintDetail's page: the drawing fitted into the margins, and the preview window shows it
                PrintDetail detail = new PrintDetail(page);
                using (Bitmap sheet = new Bitmap(400, 300))
                using (Graphics g = Graphics.FromImage(sheet))
                {
                    g.Clear(Color.White);
                    // Margin bounds of 360 by 260 at (20, 20) on a 400 by 300 sheet: the drawing
                    // must show dark pixels inside them, and the corner at (5, 5), outside them,
                    // stays white.
                    UiTest.Call(detail, "pd_PrintPage", null, new PrintPageEventArgs(g, new Rectangle(20, 20, 360, 260), new Rectangle(0, 0, 400, 300), new PageSettings()));
                    Assert.Contains(Enumerable.Range(20, 260).SelectMany(y => Enumerable.Range(20, 360).Select(x => sheet.GetPixel(x, y))), c => c.R < 128);
                    Assert.Equal(Color.White.ToArgb(), sheet.GetPixel(5, 5).ToArgb());
                }
                // The newest Form1 is the preview opened last.
                Form1 preview = System.Windows.Forms.Application.OpenForms.OfType<Form1>().Last();
                Assert.Equal(PictureBoxSizeMode.StretchImage, preview.pictureBox1.SizeMode);
                Assert.True(preview.pictureBox1.Image.Width > 0);
                // Closes every preview so none stay open after the test.
                System.Windows.Forms.Application.OpenForms.OfType<Form1>().ToList().ForEach(f => f.Close());

                UiTest.Field<Button>(frm, "btnRemoveAll").PerformClick();
                Assert.Empty(chosen.Items);

                // a drawing is added even when the label of one chosen (from another station) begins with its own
                stations.SelectedItem = stations.Items.Cast<CListItem>().Single(i => i.Value == other.StationID);
                UiTest.Field<Button>(frm, "btnSelectAll").PerformClick();
                stations.SelectedItem = stations.Items.Cast<CListItem>().Single(i => i.Value == station.StationID);
                visios.SetSelected(visios.FindStringExact("二号图"), true);
                UiTest.Field<Button>(frm, "btnSelectOne").PerformClick();
                // The chosen list keeps the order the drawings were added in.
                Assert.Equal(new[] { "二号图乙", "二号图" }, Texts(chosen));
            }
            // Removes the three drawings, then both stations.
            VisioImageDALTests.Scalar(string.Format("DELETE FROM VisioImageInfo WHERE VisioID IN ('{0}','{1}','{2}')", first.VisioID, second.VisioID, third.VisioID));
            VisioImageDALTests.Scalar(string.Format("DELETE FROM cux_nms_substation WHERE StationID IN ('{0}','{1}')", station.StationID, other.StationID));
        }
    }
}
