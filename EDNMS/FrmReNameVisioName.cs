/*
 * A dialog that asks for a new drawing name. The caller must call InitParameters before showing
 * it, because the Load handler reads the four stored values to fill the labels and to pre-fill the
 * text box. The OK button and the Enter key share one check that rejects a blank name; on success
 * the dialog result is OK, and the caller reads the public txtNewVisioName.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图纸重命名窗体
    /// </summary>
    public partial class FrmReNameVisioName : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmReNameVisioName()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  外部初始化窗体
        /// </summary>
        /// <param name="visioID">图纸ID</param>
        /// <param name="visioName">图纸名称</param>
        /// <param name="substationID">变电站编码</param>
        /// <param name="substationName">变电站名称</param>
        public void InitParameters(string visioID, string visioName, string substationID, string substationName)
        {
            // These are only stored here; Load is what displays them.
            currentVisioID = visioID;
            currentVisioName = visioName;
            currentSubstationID = substationID;
            currentSubstationName = substationName;
        }

        /// <summary>
        /// 窗体加载事件：显示原图纸名称和所属变电站
        /// </summary>
        private void FrmReNameVisioName_Load(object sender, EventArgs e)
        {
            // If any value is null or empty, the labels stay blank and OK is disabled, which also
            // blocks the Enter path because that path checks btnOK.Enabled.
            if (String.IsNullOrEmpty(currentVisioID)
                || String.IsNullOrEmpty(currentVisioName)
                || String.IsNullOrEmpty(currentSubstationID)
                || String.IsNullOrEmpty(currentSubstationName))
            {
                btnOK.Enabled = false;
                return;
            }

            lblVisioName.Text = this.currentVisioName;
            lblSubstationName.Text = this.currentSubstationName;
            txtNewVisioName.Text = this.currentVisioName;
            // The old name is selected so that typing replaces it.
            txtNewVisioName.SelectAll();
        }

        /// <summary>
        /// 确定：新名称不能为空
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming rejects a name made only of spaces, but the text handed back is not
            // trimmed.
            if (txtNewVisioName.Text.Trim().Length == 0)
            {
                // Setting None keeps the modal dialog open so the user can correct the entry.
                this.DialogResult = DialogResult.None;
                MessageUtil.ShowTips("请输入新的图纸名称！");
                this.txtNewVisioName.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 文本框回车键事件
        /// </summary>
        private void txtNewVisioName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && btnOK.Enabled)
            {
                // The click handler ignores its arguments, so nulls are passed.
                btnOK_Click(null, null);
            }
        }
    }
}
