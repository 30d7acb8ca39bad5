/*
 * A WinForms dialog that lets the user choose which part of a Visio page to print, previews that
 * choice and then prints it. Each range handler renders the page's Picture into bitmapImage. The
 * quadrant buttons set leftstep/topstep, and pictureBox_Paint and pDoc_PrintPage both crop the
 * same half-size rectangle at those offsets, so the preview and the printout match. The "all",
 * selection and current-view ranges go to Visio's Document.PrintOut using the shared
 * PrintDocument's printer settings. The quadrant and fit-page modes print through that
 * PrintDocument's PrintPage event. VisPage must be set before the form loads, because Load renders
 * from it at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Page = Microsoft.Office.Interop.Visio.Page;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 打印范围选择对话框类
    /// </summary>
    public class FrmPrint : BaseForm
    {
        /// <summary>
        /// Page that every preview and print call reads from; assigned through VisPage.
        /// </summary>
        private Page _visPage;
        /// <summary>
        /// Bitmap rendered from the page or the selection; rebuilt by the range handlers and read
        /// by both painting and printing.
        /// </summary>
        private Image bitmapImage;
        /// <summary>
        /// Pixel offsets of the chosen quadrant inside bitmapImage, either 0 or half the bitmap's
        /// width or height.
        /// </summary>
        private int leftstep;
        private int topstep;

        private IContainer components;
        private GroupBox grpRange;
        private RadioButton rbtnCurrentView;
        private RadioButton rbtnSelection;
        private RadioButton rbtnAll;
        private PictureBox previewPictureBox;
        private GroupBox grpPreview;
        private Button btnPrint;
        private Button btnCancel;
        private RadioButton rbtnFitPage;
        private RadioButton rbtnBottomRight;
        private RadioButton rbtnBottomLeft;
        private RadioButton rbtnTopRight;
        private RadioButton rbtnTopLeft;
        private Label lblPart;

        public FrmPrint()
        {
            InitializeComponent();
        }

        [CLSCompliant(false)]
        public Page VisPage
        {
            get { return _visPage; }
            set
            {
                // A null assignment is ignored, so any page already set is kept.
                if (value == null)
                {
                    return;
                }

                _visPage = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="sender">参数1：传入的参数1</param>
        /// <param name="e">参数2：传入的参数2</param>
        private void FrmPrint_Load(object sender, EventArgs e)
        {
            this.previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.rbtnTopLeft.Checked = true;
            // Setting Checked does not raise Click, so the handler is called directly to build
            // bitmapImage and hook the paint handler before the first paint.
            this.rbtnTopLeft_Click(null, null);
            ToolTip tip = new ToolTip();
            tip.SetToolTip(this.rbtnAll, "默认打印机");
            tip.ShowAlways = true;
        }

        private void rbtnTopLeft_Click(object sender, EventArgs e)
        {
            this.leftstep = 0;
            this.topstep = 0;
            this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            // Removing before adding keeps exactly one Paint subscription, however many times the
            // buttons are clicked.
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            this.previewPictureBox.Paint += this.pictureBox_Paint;
            this.previewPictureBox.Refresh();
        }

        private void rbtnTopRight_Click(object sender, EventArgs e)
        {
            this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            // For an 800x600 bitmap this gives leftstep 400 and topstep 0, so the crop is (400, 0,
            // 400, 300), the upper-right quarter.
            this.leftstep = this.bitmapImage.Width / 2;
            this.topstep = 0;
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            this.previewPictureBox.Paint += this.pictureBox_Paint;
            this.previewPictureBox.Refresh();
        }

        private void rbtnBottomLeft_Click(object sender, EventArgs e)
        {
            this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            this.topstep = this.bitmapImage.Height / 2;
            this.leftstep = 0;
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            this.previewPictureBox.Paint += this.pictureBox_Paint;
            this.previewPictureBox.Refresh();
        }

        private void rbtnBottomRight_Click(object sender, EventArgs e)
        {
            this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            this.leftstep = this.bitmapImage.Width / 2;
            this.topstep = this.bitmapImage.Height / 2;
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            this.previewPictureBox.Paint += this.pictureBox_Paint;
            this.previewPictureBox.Refresh();
        }

        private void rbtnFitPage_Click(object sender, EventArgs e)
        {
            // Unhooking the custom painter lets the PictureBox draw the whole bitmap itself,
            // scaled by Zoom mode.
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            //获取bitmap类型的图片
            this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            this.previewPictureBox.Image = this.bitmapImage;
            this.previewPictureBox.Refresh();
        }

        private void rbtnAll_Click(object sender, EventArgs e)
        {
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            // Unlike fit-page, this only sets the preview image and leaves bitmapImage unchanged.
            this.previewPictureBox.Image = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Picture);
            this.previewPictureBox.Refresh();
        }

        private void rbtnSelection_Click(object sender, EventArgs e)
        {
            // The radio button is already checked when Click fires, so with nothing selected the
            // paint handler shows the placeholder text instead of an image.
            if (this._visPage.Document.Application.ActiveWindow.Selection.Count <= 0)
            {
                this.previewPictureBox.Paint -= this.pictureBox_Paint;
                this.previewPictureBox.Paint += this.pictureBox_Paint;
                this.previewPictureBox.Refresh();
            }
            else
            {
                this.previewPictureBox.Paint -= this.pictureBox_Paint;
                this.bitmapImage = VisioLibrary.VisioUtility.PictureDispToImage(this._visPage.Document.Application.ActiveWindow.Selection.Picture);
                this.previewPictureBox.Image = this.bitmapImage;
                this.previewPictureBox.Refresh();
            }
        }

        /// <summary>
        /// Current view has no image preview; the paint handler only draws the placeholder text for
        /// it.
        /// </summary>
        private void rbtnCurrentView_Click(object sender, EventArgs e)
        {
            this.previewPictureBox.Paint -= this.pictureBox_Paint;
            this.previewPictureBox.Paint += this.pictureBox_Paint;
            this.previewPictureBox.Refresh();
        }

        /// <summary>
        /// Clears the surface to white and draws the text at the fixed point (150, 150) in a
        /// 16-point font; the font and brush are disposed after each call.
        /// </summary>
        private void WriteCenter(Graphics g, string text)
        {
            using (Font messageFont = new Font("黑体", 16F))
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                g.Clear(Color.White);
                g.DrawString(text, messageFont, brush, new PointF(150F, 150F));
            }
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            // 是否全部打印
            if (this.rbtnAll.Checked == true)
            {
                return;
            }

            if (this.rbtnCurrentView.Checked == true)
            {
                this.WriteCenter(e.Graphics, "暂不支持");
                return;
            }

            if (this.rbtnSelection.Checked == true)
            {
                this.WriteCenter(e.Graphics, "暂不支持");
                return;
            }

            Rectangle destRect = this.previewPictureBox.ClientRectangle;
            // Example: with an 800x600 bitmap and both offsets at their halves, srcRect is (400,
            // 300, 400, 300), stretched to fill the client area.
            Rectangle srcRect = new Rectangle(this.leftstep, this.topstep, this.bitmapImage.Width / 2, this.bitmapImage.Height / 2);
            // The PictureBox draws any Image left by another mode before Paint runs, so clearing
            // hides it behind the cropped quadrant.
            e.Graphics.Clear(Color.White);
            e.Graphics.DrawImage(this.bitmapImage, destRect, srcRect, GraphicsUnit.Pixel);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this._visPage == null)
            {
                return;
            }

            // 用 Page 的document.printout方法打印
            PrinterSettings settings = Portal.gc.MainDialog.PrintDocument.PrinterSettings;
            // Printer name and print-to-file options come from the shared PrintDocument, so a
            // printer chosen elsewhere applies to Visio's PrintOut as well; each call prints one
            // copy.
            if (this.rbtnAll.Checked)
            {
                this._visPage.Document.PrintOut(Microsoft.Office.Interop.Visio.VisPrintOutRange.visPrintAll, 1, 1, false, settings.PrinterName, settings.PrintToFile, settings.PrintFileName, 1, false, false);
            }
            else if (this.rbtnCurrentView.Checked)
            {
                this._visPage.Document.PrintOut(Microsoft.Office.Interop.Visio.VisPrintOutRange.visPrintCurrentView, 1, 1, false, settings.PrinterName, settings.PrintToFile, settings.PrintFileName, 1, false, false);
            }
            else if (this.rbtnSelection.Checked)
            {
                int selectionCount = this._visPage.Document.Application.ActiveWindow.Selection.Count;
                // An empty selection prints nothing and returns without any message.
                if (selectionCount <= 0)
                {
                    return;
                }

                this._visPage.Document.PrintOut(Microsoft.Office.Interop.Visio.VisPrintOutRange.visPrintSelection, 1, 1, false, settings.PrinterName, settings.PrintToFile, settings.PrintFileName, 1, false, false);
            }
            else
            {
                PrintDocument pDoc = Portal.gc.MainDialog.PrintDocument;
                // The handler is attached only for this print and detached afterwards, so other
                // users of the shared PrintDocument do not get this page drawing; removing it
                // first prevents a double subscription.
                pDoc.PrintPage -= this.pDoc_PrintPage;
                pDoc.PrintPage += this.pDoc_PrintPage;
                pDoc.Print();
                pDoc.PrintPage -= this.pDoc_PrintPage;
            }
        }

        private void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            PrintDocument pDoc = Portal.gc.MainDialog.PrintDocument;
            Margins margins = pDoc.DefaultPageSettings.Margins;
            // The target is the page bounds minus the margins. For example, bounds of 850x1100
            // with 100 on every margin give (100, 100, 650, 900).
            Rectangle destRect = new Rectangle(margins.Left, margins.Top, e.PageSettings.Bounds.Width - margins.Left - margins.Right, e.PageSettings.Bounds.Height - margins.Top - margins.Bottom);
            e.Graphics.Clear(Color.White);
            if (this.rbtnFitPage.Checked == true)
            {
                // Fit-page stretches the whole bitmap to destRect's shape.
                e.Graphics.DrawImage(this.bitmapImage, destRect);
                return;
            }

            // Uses the same crop as the preview, so the printed quadrant matches what was shown.
            Rectangle srcRect = new Rectangle(this.leftstep, this.topstep, this.bitmapImage.Width / 2, this.bitmapImage.Height / 2);
            e.Graphics.DrawImage(this.bitmapImage, destRect, srcRect, GraphicsUnit.Pixel);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base form
            // clean up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires every Click handler and the Load handler;
        /// Cancel both sets DialogResult.Cancel and closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPrint));
            this.grpRange = new GroupBox();
            this.lblPart = new Label();
            this.rbtnFitPage = new RadioButton();
            this.rbtnBottomRight = new RadioButton();
            this.rbtnBottomLeft = new RadioButton();
            this.rbtnTopRight = new RadioButton();
            this.rbtnTopLeft = new RadioButton();
            this.rbtnCurrentView = new RadioButton();
            this.rbtnSelection = new RadioButton();
            this.rbtnAll = new RadioButton();
            this.previewPictureBox = new PictureBox();
            this.grpPreview = new GroupBox();
            this.btnPrint = new Button();
            this.btnCancel = new Button();
            this.grpRange.SuspendLayout();
            ((ISupportInitialize)this.previewPictureBox).BeginInit();
            this.grpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRange
            // 
            this.grpRange.Controls.Add(this.lblPart);
            this.grpRange.Controls.Add(this.rbtnFitPage);
            this.grpRange.Controls.Add(this.rbtnBottomRight);
            this.grpRange.Controls.Add(this.rbtnBottomLeft);
            this.grpRange.Controls.Add(this.rbtnTopRight);
            this.grpRange.Controls.Add(this.rbtnTopLeft);
            this.grpRange.Controls.Add(this.rbtnCurrentView);
            this.grpRange.Controls.Add(this.rbtnSelection);
            this.grpRange.Controls.Add(this.rbtnAll);
            this.grpRange.Location = new Point(12, 12);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new Size(167, 335);
            this.grpRange.TabIndex = 0;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "打印范围";
            // 
            // lblPart
            // 
            this.lblPart.AutoSize = true;
            this.lblPart.Location = new Point(6, 135);
            this.lblPart.Name = "lblPart";
            this.lblPart.Size = new Size(53, 12);
            this.lblPart.TabIndex = 6;
            this.lblPart.Text = "分区打印:";
            // 
            // rbtnFitPage
            // 
            this.rbtnFitPage.AutoSize = true;
            this.rbtnFitPage.Location = new Point(17, 302);
            this.rbtnFitPage.Name = "rbtnFitPage";
            this.rbtnFitPage.Size = new Size(119, 16);
            this.rbtnFitPage.TabIndex = 4;
            this.rbtnFitPage.Text = "整页缩放打印";
            this.rbtnFitPage.Click += new EventHandler(this.rbtnFitPage_Click);
            // 
            // rbtnBottomRight
            // 
            this.rbtnBottomRight.AutoSize = true;
            this.rbtnBottomRight.Location = new Point(17, 267);
            this.rbtnBottomRight.Name = "rbtnBottomRight";
            this.rbtnBottomRight.Size = new Size(59, 16);
            this.rbtnBottomRight.TabIndex = 5;
            this.rbtnBottomRight.Text = "右下角";
            this.rbtnBottomRight.Click += new EventHandler(this.rbtnBottomRight_Click);
            // 
            // rbtnBottomLeft
            // 
            this.rbtnBottomLeft.AutoSize = true;
            this.rbtnBottomLeft.Location = new Point(17, 232);
            this.rbtnBottomLeft.Name = "rbtnBottomLeft";
            this.rbtnBottomLeft.Size = new Size(59, 16);
            this.rbtnBottomLeft.TabIndex = 3;
            this.rbtnBottomLeft.Text = "左下角";
            this.rbtnBottomLeft.Click += new EventHandler(this.rbtnBottomLeft_Click);
            // 
            // rbtnTopRight
            // 
            this.rbtnTopRight.AutoSize = true;
            this.rbtnTopRight.Location = new Point(17, 197);
            this.rbtnTopRight.Name = "rbtnTopRight";
            this.rbtnTopRight.Size = new Size(59, 16);
            this.rbtnTopRight.TabIndex = 1;
            this.rbtnTopRight.Text = "右上角";
            this.rbtnTopRight.Click += new EventHandler(this.rbtnTopRight_Click);
            // 
            // rbtnTopLeft
            // 
            this.rbtnTopLeft.AutoSize = true;
            this.rbtnTopLeft.Location = new Point(17, 162);
            this.rbtnTopLeft.Name = "rbtnTopLeft";
            this.rbtnTopLeft.Size = new Size(59, 16);
            this.rbtnTopLeft.TabIndex = 2;
            this.rbtnTopLeft.Text = "左上角";
            this.rbtnTopLeft.Click += new EventHandler(this.rbtnTopLeft_Click);
            // 
            // rbtnCurrentView
            // 
            this.rbtnCurrentView.AutoSize = true;
            this.rbtnCurrentView.Location = new Point(17, 91);
            this.rbtnCurrentView.Name = "rbtnCurrentView";
            this.rbtnCurrentView.Size = new Size(71, 16);
            this.rbtnCurrentView.TabIndex = 0;
            this.rbtnCurrentView.TabStop = true;
            this.rbtnCurrentView.Text = "当前视图";
            this.rbtnCurrentView.Click += new EventHandler(this.rbtnCurrentView_Click);
            // 
            // rbtnSelection
            // 
            this.rbtnSelection.AutoSize = true;
            this.rbtnSelection.Location = new Point(17, 56);
            this.rbtnSelection.Name = "rbtnSelection";
            this.rbtnSelection.Size = new Size(71, 16);
            this.rbtnSelection.TabIndex = 0;
            this.rbtnSelection.TabStop = true;
            this.rbtnSelection.Text = "选定区域";
            this.rbtnSelection.Click += new EventHandler(this.rbtnSelection_Click);
            // 
            // rbtnAll
            // 
            this.rbtnAll.AutoSize = true;
            this.rbtnAll.Location = new Point(17, 21);
            this.rbtnAll.Name = "rbtnAll";
            this.rbtnAll.Size = new Size(47, 16);
            this.rbtnAll.TabIndex = 0;
            this.rbtnAll.TabStop = true;
            this.rbtnAll.Text = "全部";
            this.rbtnAll.Click += new EventHandler(this.rbtnAll_Click);
            // 
            // previewPictureBox
            // 
            this.previewPictureBox.BackColor = Color.White;
            this.previewPictureBox.Dock = DockStyle.Fill;
            this.previewPictureBox.Location = new Point(3, 17);
            this.previewPictureBox.Name = "previewPictureBox";
            this.previewPictureBox.Size = new Size(419, 319);
            this.previewPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.previewPictureBox.TabIndex = 1;
            this.previewPictureBox.TabStop = false;
            // 
            // grpPreview
            // 
            this.grpPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpPreview.Controls.Add(this.previewPictureBox);
            this.grpPreview.Location = new Point(185, 12);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new Size(425, 339);
            this.grpPreview.TabIndex = 2;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "预览";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrint.Location = new Point(431, 374);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "打印";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(532, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += delegate { this.Close(); };
            // 
            // FrmPrint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(622, 413);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.grpRange);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.Load += new EventHandler(this.FrmPrint_Load);
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            ((ISupportInitialize)this.previewPictureBox).EndInit();
            this.grpPreview.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
