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
            // The bitmap is the picture box's size, so the handler paints the same area it would
            // paint on screen.
            Rectangle client = UiTest.Field<PictureBox>(frm, "previewPictureBox").ClientRectangle;
            using (Bitmap box = new Bitmap(client.Width, client.Height))
            using (Graphics g = Graphics.FromImage(box))
            {
                UiTest.Call(frm, "pictureBox_Paint", null, new PaintEventArgs(g, client));
                // A red channel under 128 counts as dark, so it marks a drawn outline against the
                // white page.
                for (int y = 0; y < client.Height; y++)
                    for (int x = 0; x < client.Width; x++)
                        if (box.GetPixel(x, y).R < 128) return true;
                return false;
            }
        }

        /// <summary>The rightmost dark column of the quarter as printed on an A4 sheet with 25 mm margins all round.</summary>
        private static int PrintedRightEdge(FrmPrint frm)
        {
            // 98 hundredths of an inch is about 25 mm (0.98 × 25.4 = 24.9).
            PageSettings page = Portal.gc.MainDialog.PrintDocument.DefaultPageSettings;
            page.Margins = new Margins(98, 98, 98, 98);
            PageSettings sheetSettings = (PageSettings)page.Clone();   // the printer's page: its Bounds is the whole sheet
            // A4 is 8.27 by 11.69 inches, given in hundredths; the bitmap below has one pixel per
            // hundredth.
            sheetSettings.PaperSize = new PaperSize("A4", 827, 1169);
            sheetSettings.Margins = new Margins(0, 0, 0, 0);
            using (Bitmap sheet = new Bitmap(827, 1169))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                // The event carries no margin bounds and the sheet has zero margins, so the 25 mm
                // margins the edge is checked against are only those set on the main window's
                // print document.
                UiTest.Call(frm, "pDoc_PrintPage", null, new PrintPageEventArgs(g, Rectangle.Empty, sheetSettings.Bounds, sheetSettings));
                // Columns are scanned from the right, so the first dark pixel found is the
                // rightmost edge; -1 means nothing was printed.
                for (int x = sheet.Width - 1; x >= 0; x--)
                    for (int y = 0; y < sheet.Height; y++)
                        if (sheet.GetPixel(x, y).R < 128) return x;
                return -1;
            }
        }

        /// <summary>Prints the main window's print document into a preview: does its page hold anything dark?</summary>
        private static bool PrintsSomething(PrintDocument document)
        {
            // A preview controller renders pages into images instead of sending them to a printer.
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            using (Bitmap page = new Bitmap(preview.GetPreviewPageInfo()[0].Image))
            {
                for (int y = 0; y < page.Height; y++)
                    for (int x = 0; x < page.Width; x++)
                        if (page.GetPixel(x, y).R < 128) return true;
                return false;
            }
        }

        [Fact]
        public void QuartersFittedPageAndSelectionArePreviewedAndTheRangePrintedToAFile()
        {
            Microsoft.Office.Interop.Visio.Application app = new Microsoft.Office.Interop.Visio.Application();
            Page page = app.Documents.Add("").Pages[1];
            app.ActiveWindow.Page = page;
            // This box lies in the page's bottom-left corner and the next one near the top right,
            // so each falls in one quarter and the top-left and bottom-right quarters stay empty.
            Shape bottomLeft = page.DrawRectangle(0.5, 0.5, 3, 2);
            page.DrawRectangle(5.5, 9, 8, 10.5);
            // The main window and user are swapped for the test's own and put back in finally.
            MainForm previousMain = Portal.gc.MainDialog;
            LoginUser previousUser = Portal.gc.gLoginUser;
            Portal.gc.gLoginUser = new LoginBLL().Login("admin", "admin");
            Portal.gc.MainDialog = new MainForm();
            // The dialog prints through the main window's document, so these settings decide where
            // the output goes.
            PrinterSettings settings = Portal.gc.MainDialog.PrintDocument.PrinterSettings;

            try
            {
                using (FrmPrint frm = new FrmPrint())
                {
                    frm.VisPage = page;
                    frm.Show();
                    Image picture = UiTest.Field<Image>(frm, "bitmapImage");
                    Assert.True(UiTest.Field<RadioButton>(frm, "rbtnTopLeft").Checked);
                    // Top-left is the default quarter, and it holds no shape.
                    Assert.False(QuarterShowsAShape(frm));

                    // the quarters: the top right one holds the top box, the bottom left one the bottom box
                    UiTest.Field<RadioButton>(frm, "rbtnTopRight").PerformClick();
                    // The right quarters start half the picture's width in.
                    Assert.Equal(picture.Width / 2, UiTest.Field<int>(frm, "leftstep"));
                    Assert.Equal(0, UiTest.Field<int>(frm, "topstep"));
                    Assert.True(QuarterShowsAShape(frm));
                    // Between the sheet's middle (413) and the last column inside the right margin
                    // (827 − 98 − 1 = 728).
                    Assert.InRange(PrintedRightEdge(frm), 827 / 2, 827 - 98 - 1);   // printed inside the right margin
                    UiTest.Field<RadioButton>(frm, "rbtnBottomLeft").PerformClick();
                    Assert.Equal(picture.Height / 2, UiTest.Field<int>(frm, "topstep"));
                    Assert.True(QuarterShowsAShape(frm));
                    UiTest.Field<RadioButton>(frm, "rbtnBottomRight").PerformClick();
                    Assert.Equal(new Point(picture.Width / 2, picture.Height / 2), new Point(UiTest.Field<int>(frm, "leftstep"), UiTest.Field<int>(frm, "topstep")));
                    // The bottom-right quarter is empty.
                    Assert.False(QuarterShowsAShape(frm));

                    // the fitted page and the selection are shown as pictures
                    PictureBox preview = UiTest.Field<PictureBox>(frm, "previewPictureBox");
                    UiTest.Field<RadioButton>(frm, "rbtnFitPage").PerformClick();
                    Image fitted = preview.Image;
                    Assert.Equal(picture.Size, fitted.Size);
                    UiTest.Field<RadioButton>(frm, "rbtnSelection").PerformClick();
                    // With nothing selected the preview keeps the previous picture.
                    Assert.Same(fitted, preview.Image);   // nothing selected: no picture of it
                    app.ActiveWindow.Select(bottomLeft, (short)VisSelectArgs.visSelect);
                    UiTest.Field<RadioButton>(frm, "rbtnSelection").PerformClick();
                    // Only the small bottom box is selected, so its picture is narrower than half
                    // the page.
                    Assert.True(preview.Image.Width < picture.Width / 2);

                    // printed to the file the print settings name: the selection, then the whole drawing
                    string selection = Path.GetTempFileName(), all = Path.GetTempFileName();
                    // The next two prints write to the named files instead of the printer.
                    settings.PrintToFile = true;
                    settings.PrintFileName = selection;
                    UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                    UiTest.Field<RadioButton>(frm, "rbtnAll").PerformClick();
                    settings.PrintFileName = all;
                    UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                    // Reset so that later prints are not written to the last file.
                    settings.PrintToFile = false;
                    Assert.Matches("^(%PDF|%!PS)", File.ReadAllText(selection));   // the stand-in's PDF, or the printer's PostScript
                    // The whole drawing holds both boxes, so its file is the larger.
                    Assert.True(new FileInfo(all).Length > new FileInfo(selection).Length);
                    File.Delete(selection);
                    File.Delete(all);

                    // a quarter through the main window's print document, which prints none of it once the dialog is closed
                    UiTest.Field<RadioButton>(frm, "rbtnBottomLeft").PerformClick();
                    // A preview controller keeps this print off any printer.
                    Portal.gc.MainDialog.PrintDocument.PrintController = new PreviewPrintController();
                    UiTest.Call(frm, "btnPrint_Click", null, EventArgs.Empty);
                }
                // Once the dialog is disposed, the document's page holds nothing dark.
                Assert.False(PrintsSomething(Portal.gc.MainDialog.PrintDocument));
            }
            finally
            {
                // The test's main window is disposed before the previous one is put back.
                Portal.gc.MainDialog.Dispose();
                Portal.gc.MainDialog = previousMain;
                Portal.gc.gLoginUser = previousUser;
            }
        }
    }
}
