using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public partial class BaseForm : Form
    {
        /// <summary>
        /// 关闭窗体
        /// </summary>
        protected void CloseForm()
        {
            // Close raises FormClosing, so subclass closing handlers still run.
            this.Close();
        }
    }
}
