/*
 * Asks for a new substation name and accepts it only when the trimmed text is non-empty and the
 * business layer reports no existing substation with that name. Pressing Enter in the text box
 * runs the same check as the OK button.
 */
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.Framework.Commons;



namespace MELNEMEX.EDNMS.UI
{
    public partial class FrmNewSubstation : BaseForm
    {
        SubstationBLL _bll = new SubstationBLL();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmNewSubstation()
        {
            InitializeComponent();
        }

        private void txtSubstation_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // Enter reuses the OK check; reOk_Click reads neither argument, so passing null is
            // harmless.
            reOk_Click(null, null);
        }

        private void reOk_Click(object sender, EventArgs e)
        {
            if (this.txtSubstation.Text.Trim().Length == 0)
            {
                // None keeps the dialog open so the user can correct the name.
                this.DialogResult = DialogResult.None;
                MessageUtil.ShowTips("请输入变电站名称.");
                this.txtSubstation.Focus();
                return;
            }
            else if (_bll.IsExistSubstation(this.txtSubstation.Text.Trim()))
            {
                this.DialogResult = DialogResult.None;
                MessageUtil.ShowTips("该变电站名称已存在.");
                return;
            }
            else
            {
                // OK closes a modally shown dialog and reports acceptance.
                this.DialogResult = DialogResult.OK;
            }
        }        
    }
}
