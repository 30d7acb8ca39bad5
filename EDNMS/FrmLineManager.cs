using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 导线型号管理: 各型号导线的单位长度电阻
    /// </summary>
    public partial class FrmLineManager : BaseForm
    {
        private LineLossParameterBLL bll = new LineLossParameterBLL();

        public FrmLineManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示所有导线型号
        /// </summary>
        private void BindData()
        {
            List<LineInfo> list = bll.GetAllLine();
            lvLine.Items.Clear();
            foreach (LineInfo info in list)
            {
                ListViewItem item = new ListViewItem(info.Model);
                item.SubItems.Add(info.Resistance.ToString());
                lvLine.Items.Add(item);
            }
        }

        private void FrmLineManager_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmLine line = new FrmLine();
            if (line.ShowDialog() == DialogResult.OK)
            {
                BindData();
            }
            line.Dispose();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvLine.SelectedItems.Count == 0)
            {
                return;
            }
            FrmLine line = new FrmLine();
            line.ModelID = lvLine.SelectedItems[0].Text;
            if (line.ShowDialog() == DialogResult.OK)
            {
                BindData();
            }
            line.Dispose();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvLine.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageUtil.ShowYesNoAndTips("确认要删除选中的导线型号？") != DialogResult.Yes)
            {
                return;
            }
            foreach (ListViewItem item in lvLine.SelectedItems)
            {
                bll.DeleteLine(item.Text);
            }
            BindData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
