/*
 * Checks that the devices selected in a Visio window are stored per client address and summed by
 * device type. FrmSearchResult then shows those sums and the per-drawing rows linked to the
 * signed-in user's address, and a second search replaces the first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]   // sets Portal.gc.gLoginUser: runs apart from the parallel tests
    public class SearchResultTests
    {
        private readonly VisioImageBLL bll = new VisioImageBLL();

        /// <summary>
        /// Draws a box whose text is the device type, with Type, Name, Spec, Length and Capacity
        /// properties; Name "1" marks a reference.
        /// </summary>
        private static Shape Device(Page page, double x, string type, string reference, string spec, string length, string capacity)
        {
            return PrintHelpers.Box(page, x, type, "Type", type, "Name", reference, "Spec", spec, "Length", length, "Capacity", capacity);
        }

        [Fact]
        public void SelectedDevicesAreStoredAndSummarisedByTypeAndByDrawing()
        {
            // A 15-character random key stands for the client's address, so this run's rows never
            // mix with others; the drawing path is built from it.
            string loginIP = Guid.NewGuid().ToString("N").Substring(0, 15), visio = "D:\\Visio\\" + loginIP + ".vsd";
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            Page page = app.Documents.Add("").Pages[1];
            app.ActiveWindow.Page = page;
            Device(page, 0, "导线", "1", "LGJ-120", "100.5", "0");
            Device(page, 2, "导线", "1", "LGJ-120", "50.25", "0");
            Device(page, 4, "变压器", "1", "S11-400", "0", "400");
            Device(page, 6, "导线", "0", "LGJ-120", "7", "0");   // not a reference: left out
            Device(page, 8, "", "1", "LGJ-70", "9", "0");        // no type: left out
            app.ActiveWindow.SelectAll();

            Assert.True(bll.SaveSearchResult(loginIP, app.ActiveWindow));
            // The two 导线 references are counted and their lengths summed: 100.5 + 50.25 = 150.75.
            SearchResultInfo line = bll.GetSearchSummary(loginIP).Single(s => s.DeviceType == "导线");
            Assert.Equal(2, line.Amount);
            Assert.Equal(150.75f, line.Length);
            // Only 导线 and 变压器 are summed, as the last two boxes are left out.
            Assert.Equal(2, bll.GetSearchSummary(loginIP).Count);

            // Links a drawing to this address and gives it one per-drawing row, which the form's
            // second list shows.
            Sql("INSERT INTO T_PaintInfo(VisioPath,LoginIP) VALUES('" + visio + "','" + loginIP + "')");
            Sql("INSERT INTO T_Paint2(PaintName,Amount,Length,Capacity,VisioName) VALUES('图纸一',2,10.5,100,'" + visio + "')");
            LoginUser signedIn = Portal.gc.gLoginUser;
            // The form reads the signed-in user's address, so a user with the test's address is
            // put in place and the old one restored afterwards.
            Portal.gc.gLoginUser = new LoginUser { LoginName = "admin", LoginIP = loginIP };
            using (FrmSearchResult frm = new FrmSearchResult())
            {
                frm.Show();
                ListView byType = UiTest.Field<ListView>(frm, "lvwType"), byVisio = UiTest.Field<ListView>(frm, "lvwVisio");
                ListViewItem lineItem = byType.Items.Cast<ListViewItem>().Single(i => i.Text == "导线");
                // Columns by type: type, spec, amount, summed length, capacity.
                Assert.Equal(new[] { "导线", "LGJ-120", "2", "150.75", "0" }, lineItem.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal("S11-400", byType.Items.Cast<ListViewItem>().Single(i => i.Text == "变压器").SubItems[1].Text);
                Assert.Equal(new[] { "图纸一", "2", "10.5", "100" }, byVisio.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
            Portal.gc.gLoginUser = signedIn;

            // a new search replaces the client's results
            app.ActiveWindow.DeselectAll();
            // Shapes[3] is the third box drawn, the 变压器.
            app.ActiveWindow.Select(page.Shapes[3], (short)VisSelectArgs.visSelect);
            bll.SaveSearchResult(loginIP, app.ActiveWindow);
            Assert.Equal("变压器", bll.GetSearchSummary(loginIP).Single().DeviceType);

            Sql("DELETE FROM T_Paint2 WHERE VisioName='" + visio + "'");
            Sql("DELETE FROM T_PaintInfo WHERE LoginIP='" + loginIP + "'");
            Sql("DELETE FROM T_SearchResult WHERE LoginIP='" + loginIP + "'");
        }

        /// <summary>
        /// Runs a statement through the scalar helper, ignoring any result.
        /// </summary>
        private static void Sql(string sql)
        {
            VisioImageDALTests.Scalar(sql);
        }
    }
}
