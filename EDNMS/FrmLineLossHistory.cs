/*
 * Shows line-loss calculation records for every drawing, newest first, and lets the user refresh
 * the list, delete the selected records or export the list to an .xls file. BindData rebuilds the
 * whole list from lossHistoryBLL and looks up each record's drawing name through visioImageBLL.
 * Load, refresh and delete all finish by calling BindData, and each row's Tag carries the record
 * ID that delete reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using MELNEMEX.Framework.ControlUtil;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 线损历史: 所有图纸的线损计算记录
    /// </summary>
    public partial class FrmLineLossHistory : BaseForm
    {
        private LossHistoryBLL lossHistoryBLL = new LossHistoryBLL();
        private VisioImageBLL visioImageBLL = new VisioImageBLL();

        public FrmLineLossHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示所有图纸的线损历史, 最近的在前
        /// </summary>
        private void BindData()
        {
            // The whole history is reloaded on every bind, sorted by AddTime descending.
            DataTable table = lossHistoryBLL.GetSearchData(" ORDER BY AddTime DESC");
            // Caches drawing names by VisioID for one bind, so ten records on two drawings cause
            // only two SelectVisioById calls.
            Dictionary<string, string> visioNames = new Dictionary<string, string>();
            lvHistory.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                string visioID = row["VisioID"].ToString();
                if (!visioNames.ContainsKey(visioID))
                {
                    VisioImageInfo visio = visioImageBLL.SelectVisioById(visioID);
                    // When no drawing is found, the raw VisioID is shown as the name instead.
                    visioNames[visioID] = visio == null ? visioID : visio.VisioName;
                }
                ListViewItem item = new ListViewItem(visioNames[visioID]);
                item.SubItems.Add(row["AddTime"].ToString());
                // LineLoss is rounded to four decimals for display, so 12.345678 shows as 12.3457.
                item.SubItems.Add(Math.Round(Convert.ToDouble(row["LineLoss"]), 4).ToString());
                item.SubItems.Add(row["LossRate"].ToString());
                item.SubItems.Add(row["CalculateType"].ToString());
                item.SubItems.Add(row["Operator"].ToString());
                // The record ID kept here is what btnDelete_Click passes to DeleteByID.
                item.Tag = row["ID"].ToString();
                lvHistory.Items.Add(item);
            }
        }

        private void FrmLineLossHistory_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected the method returns without asking for confirmation.
            if (lvHistory.SelectedItems.Count == 0)
            {
                return;
            }
            if (MessageUtil.ShowYesNoAndTips("确认要删除选中的线损记录？") != DialogResult.Yes)
            {
                return;
            }
            foreach (ListViewItem item in lvHistory.SelectedItems)
            {
                lossHistoryBLL.DeleteByID(item.Tag.ToString());
            }
            // The list is left unchanged during the loop and rebuilt only once, after all deletes.
            BindData();
        }

        /// <summary>
        /// 导出列表到Excel(.xls)
        /// </summary>
        private void btnToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel文件(*.xls)|*.xls";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The comparison is case-sensitive, so a name ending in ".XLS" is rejected.
            if (!new FileInfo(dialog.FileName).Extension.Equals(".xls"))
            {
                MessageUtil.ShowTips("文件格式不正确，请保存为.xls文件！");
                return;
            }
            string error;
            // The table comes from lvHistory, so the file holds the displayed values; on failure
            // error carries the message shown.
            if (AsposeExcelTools.DataTableToExcel2(Helper.GetDataViewByListView(lvHistory).ToTable(), dialog.FileName, out error))
            {
                MessageUtil.ShowTips("数据导出成功！");
            }
            else
            {
                MessageUtil.ShowError(error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
