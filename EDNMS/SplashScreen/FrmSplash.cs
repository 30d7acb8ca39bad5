/*
 * Splash window that shows the product name and version centred in a large font, with a one-line
 * status strip along the bottom. It implements ISplashForm so loading code can push status text
 * into it while the window stays on screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI.SplashScreen
{
    /// <summary>
    /// 启动画面窗体: 产品名称、版本和加载状态
    /// </summary>
    public class FrmSplash : Form, ISplashForm
    {
        private Label lblProduct;
        private Label lblStatus;

        public FrmSplash()
        {
            this.lblProduct = new Label();
            this.lblStatus = new Label();
            this.SuspendLayout();
            this.lblProduct.Dock = DockStyle.Fill;
            // Keeps the form's default font family and only raises the size to 16 points.
            this.lblProduct.Font = new Font(this.Font.FontFamily, 16F);
            this.lblProduct.Text = UIConstants.SoftwareProductName + "  " + UIConstants.SoftwareVersion;
            this.lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 24;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.ClientSize = new Size(420, 180);
            // The Fill label is added before the Bottom label. Docking handles the later control
            // first, so the status strip takes the bottom 24 pixels and the product label fills
            // the rest.
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // With no control box and no taskbar entry, the user cannot close the window, and only
            // code can close it.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示加载状态
        /// </summary>
        public void SetStatusInfo(string NewStatusInfo)
        {
            this.lblStatus.Text = NewStatusInfo;
            // DoEvents lets the new label text paint while the UI thread is busy with loading work
            // that would otherwise block repainting.
            Application.DoEvents();
        }
    }
}
