/*
 * Copies properties from stencil masters onto the shapes of those masters in the current drawing.
 * Load opens the drawing's stencil documents in the Visio application, then fills the combo with a
 * placeholder followed by the stencil group names. Choosing a group lists that group's masters as
 * check items, and Refresh passes the checked names with the group name to
 * PropertyBLL.RefreshProperty and reports how many shapes were updated. The list step depends on
 * Load having opened the stencils, because it looks up each stencil document by file name in
 * VisApplication.Documents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.Framework.Commons;
using Microsoft.Office.Interop.Visio;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 属性刷新：把模具中的属性同步到当前图纸中这些模具的图元
    /// </summary>
    public partial class FrmRefreshProperty : BaseForm
    {
        /// <summary>
        /// The placeholder sits at index 0, and selecting it leaves the master list empty.
        /// </summary>
        private const string PleaseSelect = "请选择";
        private StencilBLL BllStencil = new StencilBLL();
        private PropertyBLL BLLProperty = new PropertyBLL();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmRefreshProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开(工具箱中已打开的则沿用)当前图纸的模具，列出模具组
        /// </summary>
        private void FrmRefreshProperty_Load(object sender, EventArgs e)
        {
            // This must run before the combo is filled, because selecting a group looks up the
            // opened stencil document.
            BllStencil.OpenStencileDocumentRead(this.VisApplication, Portal.gc.gStencileFileBasePath, Portal.gc.gVisioImage.StencilsFileNames);

            cmbStencil.Items.Clear();
            cmbStencil.Items.Add(PleaseSelect);
            foreach (string item in Portal.gc.gVisioImage.StencilsGroupNames)
            {
                cmbStencil.Items.Add(item);
            }
            // After Clear the index is -1, so setting 0 raises SelectedIndexChanged, which clears
            // the list.
            cmbStencil.SelectedIndex = 0;
        }

        /// <summary>
        /// 模具组中的模具，默认全部选中
        /// </summary>
        private void cmbStencil_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstMaster.Items.Clear();
            // This covers both the placeholder (0) and no selection (-1).
            if (cmbStencil.SelectedIndex <= 0)
            {
                return;
            }

            string fileName = BllStencil.GetFileNameByGroupName(Portal.gc.gVisioImage.Stencils, cmbStencil.Text);
            foreach (Master o in this.VisApplication.Documents[fileName].Masters)
            {
                if (BllStencil.IsExcludeItem(o.Name))
                {
                    continue;
                }
                // New items take chkAll's state, and chkAll starts checked, so by default every
                // master is checked.
                lstMaster.Items.Add(o.Name).Checked = chkAll.Checked;
            }
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstMaster.Items)
            {
                item.Checked = chkAll.Checked;
            }
        }

        /// <summary>
        /// 刷新选中模具的图元属性
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> masters = new List<string>();
            foreach (ListViewItem item in lstMaster.CheckedItems)
            {
                masters.Add(item.Text);
            }
            // An empty selection, which includes the placeholder case because its list is empty,
            // stops here without a refresh.
            if (masters.Count == 0)
            {
                MessageUtil.ShowTips("请选择要刷新属性的模具！");
                return;
            }

            // The combo text is the group name here, since the placeholder case returned above.
            int count = BLLProperty.RefreshProperty(this.VisApplication, cmbStencil.Text, Portal.gc.gVisioImage.Stencils, masters);
            MessageUtil.ShowTips(string.Format("已刷新{0}个图元的属性。", count));
        }
    }
}
