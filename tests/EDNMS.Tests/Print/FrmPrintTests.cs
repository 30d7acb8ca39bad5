using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]   // a main window of its own in Portal.gc: runs apart from the parallel tests
    public class FrmPrintTests
    {
        /// <summary>Does the preview's quarter, painted as the picture box paints it, hold a shape?</summary>
        private static bool QuarterShowsAShape(FrmPrint frm)
        {
            using (Bitmap box = new Bitmap(200, 200))
            using (Graphics g = Graphics.FromImage(box))
            {
                UiTest.Call(frm, "pictureBox_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 200, 200)));
                for (int y = 0; y < 200; y++)
                    for (int x = 0; x < 200; x++)
                        if (box.GetPixel(x, y).R < 128) return true;
                return false;
            }
        }

        [Fact]
        public void QuartersFittedPageAndSelectionArePreviewedAndTheRangePrintedToAFile()
        {
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            Page page = app.Documents.Add("").Pages[1];
            app.ActiveWindow.Page = page;
            Shape bottomLeft = page.DrawRectangle(0.5, 0.5, 3, 2);
            page.DrawRectangle(5.5, 9, 8, 10.5);
            MainForm previousMain = Portal.gc.MainDialog;
            LoginUser previousUser = Portal.gc.gLoginUser;
            Portal.gc.gLoginUser = new LoginBLL().Login("admin", "admin");
            Portal.gc.MainDialog = new MainForm();
            PrinterSettings settings = Portal.gc.MainDialog.PrintDocument.PrinterSettings;

            try
            {
                using (FrmPrint frm = new FrmPrint())
                {
                    frm.VisPage = page;
                    frm.Show();
                    Image picture = UiTest.Field<Image>(frm, "bitmapImage");
                    Assert.True(UiTest.Field<RadioButton>(frm, "rbtnTopLeft").Checked);
                    Assert.False(QuarterShowsAShape(frm));

                    // the quarters: the top right one holds the top box, the bottom left one the bottom box
                    UiTest.Field<RadioButton>(frm, "rbtnTopRight").PerformClick();
                    Assert.Equal(picture.Width / 2, UiTest.Field<int>(frm, "leftstep"));
                    Assert.Equal(0, UiTest.Field<int>(frm, "topstep"));
                    Assert.True(QuarterShowsAShape(frm));
                    UiTest.Field<RadioButton>(frm, "rbtnBottomLeft").PerformClick();
                    Assert.Equal(picture.Height / 2, UiTest.Field<int>(frm, "topstep"));
                    Assert.True(QuarterShowsAShape(frm));
                    UiTest.Field<RadioButton>(frm, "rbtnBottomRight").PerformClick();
                    Assert.Equal(new Point(picture.Width / 2, picture.Height / 2), new Point(UiTest.Field<int>(frm, "leftstep"), UiTest.Field<int>(frm, "topstep")));
                    Assert.False(QuarterShowsAShape(frm));

                    // the fitted page and the selection are shown as pictures
                    PictureBox preview = UiTest.Field<PictureBox>(frm, "previewPictureBox");
                    UiTest.Field<RadioButton>(frm, "rbtnFitPage").PerformClick();
                    Image fitted = preview.Image;
                    Assert.Equal(picture.Size, fitted.Size);
                    UiTest.Field<RadioButton>(frm, "rbtnSelection").PerformClick();
                    Assert.Same(fitted, preview.Image);   // nothing selected: no picture of it
                    app.ActiveWindow.Select(bottomLeft, (short)VisSelectArgs.visSelect);
                    UiTest.Field<RadioButton>(frm, "rbtnSelection").PerformClick();
                    Assert.True(preview.Image.Width < picture.Width / 2);

                    // printed to the file the print settings name: the selection, then the whole drawing
                    string selection = Path.GetTempFileName(), all = Path.GetTempFileName();
                    settings.PrintToFile = true;
                    settings.PrintFileName = selection;
                    UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                    UiTest.Field<RadioButton>(frm, "rbtnAll").PerformClick();
                    settings.PrintFileName = all;
                    UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                    settings.PrintToFile = false;
                    Assert.Matches("^(%PDF|%!PS)", File.ReadAllText(selection));   // the stand-in's PDF, or the printer's PostScript
                    Assert.True(new FileInfo(all).Length > new FileInfo(selection).Length);
                    File.Delete(selection);
                    File.Delete(all);
                }
            }
            finally
            {
                Portal.gc.MainDialog.Dispose();
                Portal.gc.MainDialog = previousMain;
                Portal.gc.gLoginUser = previousUser;
            }
        }
    }
}
