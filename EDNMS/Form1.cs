/*
 * Hosts a public, window-filling white picture box that callers fill with an image.
 */
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 打印预览窗体：显示PrintDetail打印的页面图片
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
