/*
 * Lists the saved line-loss history for the current diagram, saves the result shown in the header
 * labels as a new history record, deletes selected records and exports the list to an .xls file.
 * BindData is the single refresh path: load, save, refresh and delete all end by rebuilding the
 * list view from the business layer, keyed on the current diagram's ID. Export copies the list
 * view into dataViews and saveFileName on the UI thread, then a BackgroundWorker writes the file
 * and the completion handler restores the button and progress bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
namespace MELNEMEX.EDNMS.UI
{
    public class FrmLineLossResult : BaseForm
    {
        private IContainer components;
        private GroupBox groupBox2;
        private ListView lvResult;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private GroupBox groupBox1;
        private Label lbCalculateType;
        private Button btnClose;
        private Button btnToExcel;
        private Button btnNew;
        private Label lblRateTitle;
        private Label lbOperateType;
        public Label lblVisioName;
        public Label lblRate;
        public Label lblLoss;
        private ColumnHeader columnHeader4;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem menuItemRefresh;
        private ToolStripMenuItem menuItemDelete;
        private StatusStrip statusStrip;
        private ToolStripProgressBar pbar;
        private LossHistoryBLL lossHistoryBLL;
        /// <summary>
        /// Copied as-is into each saved record's calculation method; nothing in this form assigns
        /// it.
        /// </summary>
        public string CalculateType;
        public FrmLineLossResult()
        {
            InitializeComponent();
            lossHistoryBLL = new LossHistoryBLL();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Filled on the UI thread before the worker starts, so the worker reads this copy instead
        /// of touching the ListView from another thread.
        /// </summary>
        private List<System.Data.DataView> dataViews;
        /// <summary>
        /// Kept so the completion handler can open the exported file after the worker finishes.
        /// </summary>
        private string saveFileName;
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources;
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLineLossResult));
            groupBox2 = new System.Windows.Forms.GroupBox();
            lvResult = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            menuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
            menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnClose = new System.Windows.Forms.Button();
            btnToExcel = new System.Windows.Forms.Button();
            btnNew = new System.Windows.Forms.Button();
            lblRate = new System.Windows.Forms.Label();
            lblRateTitle = new System.Windows.Forms.Label();
            lblLoss = new System.Windows.Forms.Label();
            lbOperateType = new System.Windows.Forms.Label();
            lblVisioName = new System.Windows.Forms.Label();
            lbCalculateType = new System.Windows.Forms.Label();
            statusStrip = new System.Windows.Forms.StatusStrip();
            pbar = new System.Windows.Forms.ToolStripProgressBar();
            groupBox2.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            groupBox1.SuspendLayout();
            statusStrip.SuspendLayout();
            this.SuspendLayout();
            groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox2.Controls.Add(lvResult);
            groupBox2.Location = new System.Drawing.Point(5, 126);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(628, 357);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            groupBox2.Text = "演算结果";
            lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5 });
            lvResult.ContextMenuStrip = contextMenuStrip1;
            lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            lvResult.Font = new System.Drawing.Font("宋体", 12F);
            lvResult.FullRowSelect = true;
            lvResult.GridLines = true;
            lvResult.Location = new System.Drawing.Point(3, 17);
            lvResult.Name = "lvResult";
            lvResult.Size = new System.Drawing.Size(622, 337);
            lvResult.TabIndex = 3;
            lvResult.UseCompatibleStateImageBehavior = false;
            lvResult.View = System.Windows.Forms.View.Details;
            columnHeader1.Text = "计算时间";
            columnHeader1.Width = 162;
            columnHeader2.Text = "线损(kWh)";
            columnHeader2.Width = 180;
            columnHeader3.Text = "线损率(%)";
            columnHeader3.Width = 156;
            columnHeader4.Text = "计算方法";
            columnHeader4.Width = 118;
            columnHeader5.Text = "操作员";
            columnHeader5.Width = 118;
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItemRefresh, menuItemDelete });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(113, 48);
            menuItemRefresh.Name = "MenuItemTogether";
            menuItemRefresh.Size = new System.Drawing.Size(112, 22);
            menuItemRefresh.Text = "刷新";
            menuItemRefresh.Click += new System.EventHandler(menuItemRefresh_Click);
            menuItemDelete.Name = "MenuItemExport";
            menuItemDelete.Size = new System.Drawing.Size(112, 22);
            menuItemDelete.Text = "删除";
            menuItemDelete.Click += new System.EventHandler(menuItemDelete_Click);
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(btnClose);
            groupBox1.Controls.Add(btnToExcel);
            groupBox1.Controls.Add(btnNew);
            groupBox1.Controls.Add(lblRate);
            groupBox1.Controls.Add(lblRateTitle);
            groupBox1.Controls.Add(lblLoss);
            groupBox1.Controls.Add(lbOperateType);
            groupBox1.Controls.Add(lblVisioName);
            groupBox1.Controls.Add(lbCalculateType);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(621, 108);
            groupBox1.TabIndex = 14;
            groupBox1.TabStop = false;
            groupBox1.Text = "线损详情";
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(540, 71);
            btnClose.Name = "btnPrint";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "关闭";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            btnToExcel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnToExcel.Location = new System.Drawing.Point(428, 71);
            btnToExcel.Name = "btnToExcel";
            btnToExcel.Size = new System.Drawing.Size(101, 23);
            btnToExcel.TabIndex = 2;
            btnToExcel.Text = "导出到Excel";
            btnToExcel.UseVisualStyleBackColor = true;
            btnToExcel.Click += new System.EventHandler(btnToExcel_Click);
            btnNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnNew.Location = new System.Drawing.Point(317, 71);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(105, 23);
            btnNew.TabIndex = 2;
            btnNew.Text = "保存到历史";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new System.EventHandler(btnNew_Click);
            lblRate.AutoSize = true;
            lblRate.Location = new System.Drawing.Point(102, 77);
            lblRate.Name = "lblRate";
            lblRate.Size = new System.Drawing.Size(41, 12);
            lblRate.TabIndex = 1;
            lblRate.Text = "线损率";
            lblRateTitle.AutoSize = true;
            lblRateTitle.Location = new System.Drawing.Point(20, 77);
            lblRateTitle.Name = "lblRateValue";
            lblRateTitle.Size = new System.Drawing.Size(47, 12);
            lblRateTitle.TabIndex = 0;
            lblRateTitle.Text = "线损率(%):";
            lblLoss.AutoSize = true;
            lblLoss.Location = new System.Drawing.Point(102, 51);
            lblLoss.Name = "lblLoss";
            lblLoss.Size = new System.Drawing.Size(53, 12);
            lblLoss.TabIndex = 1;
            lblLoss.Text = "线损百分率";
            lbOperateType.AutoSize = true;
            lbOperateType.Location = new System.Drawing.Point(20, 51);
            lbOperateType.Name = "lbOperateType";
            lbOperateType.Size = new System.Drawing.Size(59, 12);
            lbOperateType.TabIndex = 0;
            lbOperateType.Text = "线损(kWh):";
            lblVisioName.AutoSize = true;
            lblVisioName.Location = new System.Drawing.Point(102, 23);
            lblVisioName.Name = "lblVisioName";
            lblVisioName.Size = new System.Drawing.Size(53, 12);
            lblVisioName.TabIndex = 1;
            lblVisioName.Text = "演算图名";
            lbCalculateType.AutoSize = true;
            lbCalculateType.Location = new System.Drawing.Point(20, 23);
            lbCalculateType.Name = "lbCalculateType";
            lbCalculateType.Size = new System.Drawing.Size(59, 12);
            lbCalculateType.TabIndex = 0;
            lbCalculateType.Text = "演算图名:";
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pbar });
            statusStrip.Location = new System.Drawing.Point(0, 485);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new System.Drawing.Size(638, 22);
            statusStrip.TabIndex = 15;
            statusStrip.Text = "statusStrip1";
            pbar.Name = "pbar";
            pbar.Size = new System.Drawing.Size(200, 16);
            pbar.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 507);
            this.Controls.Add(statusStrip);
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox2);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmLineLossResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "线损计算结果";
            this.Load += new System.EventHandler(FrmLineLossResult_Load);
            groupBox2.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void btnNew_Click(object sender, EventArgs e)
        {
            LossHistoryInfo info;
            bool success;
            info = new LossHistoryInfo();
            info.CalculateType = CalculateType;
            info.Operator = Portal.gc.gLoginUser.UserName;
            info.VisioID = Portal.gc.gVisioImage.VisioID;
            // lblLoss.Text must parse as a number in the current culture; this conversion runs
            // before the try block, so a parse failure is not caught by the handler below.
            info.LineLoss = Convert.ToDouble(lblLoss.Text);
            info.LossRate = lblRate.Text;
            try
            {
                success = lossHistoryBLL.Insert(info);
                if (success)
                {
                    // Disabling blocks saving the same result twice; nothing in this form enables
                    // it again.
                    btnNew.Enabled = false;
                    MessageUtil.ShowTips("已保存到线损历史！");
                }
                // Runs whether or not Insert reported success, so the list always matches the
                // stored history after an attempt.
                BindData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                MessageUtil.ShowError(ex.Message);
            }
        }
        private void BindData()
        {
            string visioID;
            List<LossHistoryInfo> list;
            visioID = Portal.gc.gVisioImage.VisioID;
            // With no current diagram the list is left untouched, not cleared.
            if (String.IsNullOrEmpty(visioID))
            {
                return;
            }
            list = lossHistoryBLL.GetAllByVisio(visioID);
            lvResult.Items.Clear();
            foreach (LossHistoryInfo info in list)
            {
                System.Windows.Forms.ListViewItem item;
                DateTime addTime;
                addTime = info.AddTime;
                item = new ListViewItem(addTime.ToString());
                // Only the displayed value is rounded to four places, e.g. 12.345678 shows as
                // 12.3457.
                item.SubItems.Add((Math.Round(info.LineLoss, 4)).ToString());
                item.SubItems.Add(info.LossRate);
                item.SubItems.Add(info.CalculateType);
                item.SubItems.Add(info.Operator);
                // The record ID stored here is what menuItemDelete_Click passes to DeleteByID.
                item.Tag = info.ID;
                lvResult.Items.Add(item);
            }
        }
        private void FrmLineLossResult_Load(object sender, EventArgs e)
        {
            BindData();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void menuItemRefresh_Click(object sender, EventArgs e)
        {
            BindData();
        }
        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            if (lvResult.SelectedItems.Count > 0)
            {
                if (MessageUtil.ShowYesNoAndTips("确认要删除选中的线损记录？") != DialogResult.Yes)
                {
                    return;
                }
                // Deletes one record per selected row; the list is rebuilt afterwards instead of
                // removing items, so it shows what remains in storage.
                foreach (ListViewItem item in lvResult.SelectedItems)
                {
                    lossHistoryBLL.DeleteByID(item.Tag.ToString());
                }
                BindData();
            }
        }
        private void btnToExcel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog;
            System.IO.FileInfo fileInfo;
            System.ComponentModel.BackgroundWorker worker;
            dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "(*.xls)|*.xls";
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            if (String.IsNullOrEmpty(dialog.FileName))
            {
                MessageBox.Show("请选择将报表要保存的位置！");
                return;
            }
            saveFileName = dialog.FileName;
            dataViews = new List<DataView>();
            dataViews.Add(Helper.GetDataViewByListView(lvResult));
            fileInfo = new System.IO.FileInfo(dialog.FileName);
            // String.Equals is ordinal and case-sensitive, so a name such as "report.XLS" falls to
            // the else branch.
            if (fileInfo.Extension.Equals(".xls"))
            {
                // Button and progress bar stay in this state until worker_RunWorkerCompleted
                // resets them, which keeps a second export from replacing dataViews mid-write.
                btnToExcel.Enabled = false;
                pbar.Visible = true;
                worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
                worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                worker.RunWorkerAsync(dialog.FileName);
            }
            else
            {
                MessageBox.Show("文件名的扩展名必须.xls！");
            }
        }
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string error = "";
            System.Data.DataTable table;
            // Uses the snapshot taken in btnToExcel_Click; the file path arrives through
            // e.Argument.
            table = dataViews[0].ToTable();
            MELNEMEX.Framework.ControlUtil.AsposeExcelTools.DataTableToExcel2(table, (string)e.Argument, out error);
            // An empty string signals success; any text is treated as the error message by the
            // completion handler.
            e.Result = error;
        }
        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnToExcel.Enabled = true;
            pbar.Visible = false;
            // Covers both an exception thrown in DoWork (e.Error) and an error string reported by
            // the export call.
            if (e.Error != null || !string.IsNullOrEmpty((string)e.Result))
            {
                MessageUtil.ShowError(e.Error != null ? e.Error.Message : (string)e.Result);
                return;
            }
            if (MessageUtil.ShowYesNoAndTips("导出成功,是否打开文件？") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // Starting the .xls path opens it with whatever program the system associates with
            // that extension.
            System.Diagnostics.Process.Start(this.saveFileName);
        }
    }
}
