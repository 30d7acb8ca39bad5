using System;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.Framework.ControlUtil;
using MELNEMEX.EDNMS.UI;
using VisioLibrary;
using System.Drawing.Printing;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// Sends the picture of one Visio page to the printer, scaled to the page margins, and then
    /// opens a form that shows the same image.
    /// </summary>
    public class PrintDetail
    {
        private Microsoft.Office.Interop.Visio.Page m_visPage;
        private int printpagecount;
        private int printpagewight;
        private int printpageheight;
        private int picturewidth;
        private int pictureheight;
        private int pagewidth;
        private int pageheight;

        public PrintDetail(Microsoft.Office.Interop.Visio.Page m_visPage)
        {
            this.m_visPage = m_visPage;
            printpageheight = 0;
            printpagewight = 0;

            pictureheight = m_visPage.Picture.Height;
            picturewidth = m_visPage.Picture.Width;

            pageheight = m_visPage.Picture.Height / 2;
            pagewidth = m_visPage.Picture.Width / 2;
        }

        public void PrintFirst()
        {
            printpagewight = 0;
            printpageheight = 0;
            printfirst();
        }

        //打印
        private void printfirst()
        {
            PrintDocument pd = new PrintDocument();
            // The handler must be attached before Print, because Print raises PrintPage once for
            // each page and nothing is drawn without it.
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
            // HasMorePages is never set to true, so the job ends after a single page.
            pd.Print();
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pd_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // The page picture is converted to an image again on every call, so it reflects the
            // page's current content.
            System.Drawing.Image myImage = VisioUtility.PictureDispToImage(this.m_visPage.Picture);
            // The image is stretched to fill the margin rectangle without keeping its aspect
            // ratio.
            e.Graphics.DrawImage(myImage, e.MarginBounds);
            // A new preview window opens for every printed page.
            Form1 f = new Form1();
            f.pictureBox1.Image = myImage;
            f.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            f.Show();
        }
    }
}
