using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 变压器型号管理: 各型号变压器的铁损、铜损
    /// </summary>
    public partial class FrmFormerManager : BaseForm
    {
        /// <summary>
        /// One business object serves loading and deleting for the whole life of the form.
        /// </summary>
        private LineLossParameterBLL bll = new LineLossParameterBLL();

        public FrmFormerManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示所有变压器型号
        /// </summary>
        private void BindData()
        {
            List<TransformerInfo> list = bll.GetAllFormer();
            // The list is cleared before refilling, so reloading after an add, edit or delete does
            // not duplicate rows.
            lvTransformer.Items.Clear();
            foreach (TransformerInfo info in list)
            {
                // Subitem order must match the list view columns: model, TieLoss, TongLoss. The
                // model text is also the key that edit and delete use.
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.TieLoss.ToString());
                item.SubItems.Add(info.TongLoss.ToString());
                lvTransformer.Items.Add(item);
            }
        }

        private void FrmFormerManager_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmTransformer transformer = new FrmTransformer();
            if (transformer.ShowDialog() == DialogResult.OK)
            {
                BindData();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // whatever the result was.
            transformer.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvTransformer.SelectedItems.Count == 0)
            {
                return;
            }
            FrmTransformer transformer = new FrmTransformer();
            // When several rows are selected, only the first one is edited.
            transformer.ModelID = lvTransformer.SelectedItems[0].Text;
            if (transformer.ShowDialog() == DialogResult.OK)
            {
                BindData();
            }
            transformer.Dispose();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvTransformer.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageUtil.ShowYesNoAndTips("确认要删除选中的变压器型号？") != DialogResult.Yes)
            {
                return;
            }
            // Every selected row is deleted, and the list is reloaded once afterwards.
            foreach (ListViewItem item in lvTransformer.SelectedItems)
            {
                bll.DeleteTransformer(item.Text);
            }
            BindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
