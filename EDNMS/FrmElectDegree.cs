/*
 * Shows and saves the active and reactive energy of one hour for the current drawing. The caller
 * sets Hour before showing the dialog; Load fetches any stored values for that hour, and OK parses
 * both boxes and saves them, closing with DialogResult.OK only when the save succeeds.
 */
using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 时段电量编辑窗口: 当前图纸一个小时的有功、无功电量
    /// </summary>
    public partial class FrmElectDegree : BaseForm
    {
        private LineLossParameterBLL bll = new LineLossParameterBLL();

        public FrmElectDegree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 时段(1-24小时)
        /// </summary>
        private decimal hour;
        /// <summary>
        /// Must be set before the form loads, since Load uses it to fetch and show the stored
        /// values.
        /// </summary>
        public decimal Hour
        {
            get
            {
                return hour;
            }
            set
            {
                hour = value;
            }
        }

        /// <summary>
        /// 窗体加载: 显示该时段已有的电量
        /// </summary>
        private void FrmElectDegree_Load(object sender, EventArgs e)
        {
            txtHour.Text = hour.ToString();
            // The decimal hour is truncated to int for the lookup, e.g. 3.0 becomes 3.
            DegreeParameterInfo pVal = bll.GetHourElectDegree(Portal.gc.gVisioImage.VisioID, (int)hour);
            // With no stored record the two boxes keep their current text for new input.
            if (pVal != null)
            {
                txtElectDegree.Text = pVal.ElectDegree.ToString();
                txtNoElectDegree.Text = pVal.NoElectDegree.ToString();
            }
        }

        /// <summary>
        /// 保存时段电量
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK carries DialogResult.OK, which would close the dialog; resetting it to None
            // keeps the form open when parsing or saving fails.
            this.DialogResult = DialogResult.None;

            decimal electDegree, noElectDegree;
            if (!decimal.TryParse(txtElectDegree.Text.Trim(), out electDegree) || !decimal.TryParse(txtNoElectDegree.Text.Trim(), out noElectDegree))
            {
                MessageUtil.ShowTips("请输入完整信息！");
                return;
            }

            // A false return leaves the dialog open without a message.
            if (bll.SaveHourDegree((int)hour, Portal.gc.gVisioImage.VisioID, electDegree, noElectDegree))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
