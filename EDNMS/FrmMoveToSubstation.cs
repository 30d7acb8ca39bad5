/*
 * Shows a drawing's name and its current substation, lists every substation in a drop-down, and
 * closes with OK once one is picked. The caller must call InitParameters before showing the form,
 * because the Load handler reads the four stored values. Cancel closes through the form's
 * CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{       /// <summary>
    /// 移动到其他变电站窗体
    /// </summary>
    public partial class FrmMoveToSubstation : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMoveToSubstation()
        {
            InitializeComponent();
            this.substationBLL = new MELNEMEX.EDNMS.Business.SubstationBLL();
        }

        #region public void InitParameters(string visioID, string visioName, string substationID, string substationName)
        /// <summary>
        ///  外部初始化窗体
        /// </summary>
        /// <param name="visioID">图元ID</param>
        /// <param name="visioName">图元名称</param>
        /// <param name="substationID">变电站编码</param>
        /// <param name="substationName">变电站名称</param>
        public void InitParameters(string visioID, string visioName, string substationID, string substationName)
        {
            // Only stores the values; the labels and the list are filled later, when the form
            // loads.
            currentVisioID = visioID;
            currentVisioName = visioName;
            currentSubstationID = substationID;
            currentSubstationName = substationName;
        }
        #endregion

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FrmMoveToSubstation_Load(object sender, EventArgs e)
        {
            // If any value is null or empty, the confirm button is disabled and the list stays
            // empty, so the user can only cancel.
            if (String.IsNullOrEmpty(currentVisioID)
                || String.IsNullOrEmpty(currentVisioName)
                || String.IsNullOrEmpty(currentSubstationID)
                || String.IsNullOrEmpty(currentSubstationName))
            {
                btnPositionSymbol.Enabled = false;
                return;
            }

            lblVisioName.Text = this.currentVisioName;
            lblSubstationName.Text = this.currentSubstationName;
            List<SubstationInfo> substationList = this.substationBLL.GetAllSubstations();
            cmbNewSubstation.DisplayMember = "StationName";
            cmbNewSubstation.ValueMember = "StationID";
            // The chosen StationID can be read through SelectedValue on the public
            // cmbNewSubstation.
            cmbNewSubstation.DataSource = substationList;
        }
        /// <summary>
        /// 设置设备位置事件
        /// </summary>
        private void btnPositionSymbol_Click(object sender, EventArgs e)
        {
            // The list is DropDownList style, so its text is empty only when no item is selected,
            // for example when the list is empty.
            if (cmbNewSubstation.Text.Length == 0)
            {
                // None keeps the dialog open after the tip is shown.
                this.DialogResult = DialogResult.None;
                MessageUtil.ShowTips("查找不到新的变电站！");
                return;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
