/*
 * Shows the power users attached to one device in a list and lets the user add, edit, delete, link
 * and unlink them, or export the list to a spreadsheet. The caller sets DeviceID (and DeviceName
 * for the caption) before showing the form, because the Load handler lists users by that id. Each
 * toolbar action that changes data opens a dialog or calls PowerUserBLL, then calls BindData to
 * rebuild the list from the business layer. Rows carry the user id in their Tag, and the edit,
 * delete and unlink handlers read it from the selected rows. Export copies the list into a
 * DataView on the UI thread, then writes the file on a BackgroundWorker.
 */
namespace MELNEMEX.EDNMS.UI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using MELNEMEX.EDNMS.Business;
    using MELNEMEX.EDNMS.Entity;
    using MELNEMEX.Framework.ControlUtil;
    using MELNEMEX.Framework.Commons;

    public class FrmPowerUser : BaseForm
    {
        /// <summary>
        /// Key of the device whose users are shown; passed to every dialog and business call, so it
        /// must be set before Load runs.
        /// </summary>
        public string DeviceID;
        public string DeviceName;
        public string DeviceType;
        public string TableName;
        private PowerUserBLL bll;
        /// <summary>
        /// Snapshot of the list taken in btnExport_Click and read by the worker, so the background
        /// thread never touches the ListView.
        /// </summary>
        private List<DataView> dataViews;
        /// <summary>
        /// Kept so the completion handler can open the same file the worker wrote.
        /// </summary>
        private string exportFileName;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnLink;
        private ToolStripButton btnUnlink;
        private ToolStripButton btnExport;
        private ToolStripButton btnClose;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ListView listView1;
        private ColumnHeader colNo;
        private ColumnHeader colName;
        private ColumnHeader colCurrentName;
        private ColumnHeader colType;
        private ColumnHeader colTelephone;
        private ColumnHeader colAddress;
        private GroupBox groupBox1;
        private StatusStrip statusStrip1;
        public ToolStripProgressBar tsProgressBar;

        public FrmPowerUser()
        {
            this.InitializeComponent();
            this.bll = new PowerUserBLL();
        }

        private void FrmPowerUser_Load(object sender, EventArgs e)
        {
            // Appends a separator text and the device name to the designer caption, so DeviceName
            // should be set before the form is shown.
            this.groupBox1.Text = this.groupBox1.Text + StringTable.GetText(25350) + this.DeviceName;
            this.BindData();
            // Runs after BindData, so the list is filled even when the buttons that change it end
            // up disabled.
            this.InitAuthorizedFunction();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmEditPowerUser dlg = new FrmEditPowerUser();
            dlg.DeviceID = this.DeviceID;
            // An empty id is sent instead of a selected row's id; no selection is needed to add.
            dlg.UserId = "";
            dlg.ShowDialog();
            dlg.Dispose();
            this.BindData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string userId = string.Empty;
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (item.Selected)
                {
                    userId = item.Tag.ToString();
                    break;
                }
            }

            if (!string.IsNullOrEmpty(userId))
            {
                FrmEditPowerUser dlg = new FrmEditPowerUser();
                dlg.DeviceID = this.DeviceID;
                dlg.UserId = userId;
                dlg.ShowDialog();
                dlg.Dispose();
                this.BindData();
            }
            else
            {
                MessageUtil.ShowWarning(StringTable.GetText(25358));
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string userId = string.Empty;
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (!item.Selected)
                {
                    continue;
                }

                userId = item.Tag.ToString();
                if (string.IsNullOrEmpty(userId))
                {
                    this.bll.DeleteAttachment(userId, this.DeviceID);
                    continue;
                }

                if (MessageUtil.ShowYesNoAndTips(StringTable.GetText(25388)) == DialogResult.Yes)
                {
                    this.bll.DeleteUser(userId);
                }
                break;
            }

            // The list is rebuilt whenever such a row was found, even if the user answered No.
            if (!string.IsNullOrEmpty(userId))
            {
                this.BindData();
            }
            else
            {
                MessageUtil.ShowWarning(StringTable.GetText(25454));
            }
        }

        private void btnLink_Click(object sender, EventArgs e)
        {
            FrmLinkPowerUser dlg = new FrmLinkPowerUser();
            dlg.DeviceID = this.DeviceID;
            dlg.ShowDialog();
            this.BindData();
        }

        private void btnUnlink_Click(object sender, EventArgs e)
        {
            string userId = string.Empty;
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (item.Selected)
                {
                    userId = item.Tag.ToString();
                    this.bll.DeleteAttachment(userId, this.DeviceID);
                }
            }

            if (!string.IsNullOrEmpty(userId))
            {
                this.BindData();
            }
            else
            {
                MessageUtil.ShowWarning(StringTable.GetText(25472));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BindData()
        {
            this.listView1.Items.Clear();
            List<PowerUserInfo> datas = this.bll.SearchAttachedUserByDeviceID(this.DeviceID);
            ListViewItem item = null;
            int index = 1;
            foreach (PowerUserInfo data in datas)
            {
                item = new ListViewItem();
                // Sub-item order must match the column order set in InitializeComponent: No.,
                // name, current name, type, telephone, address.
                item.SubItems[0].Text = index.ToString();
                item.SubItems.Add(data.Name.ToString());
                item.SubItems.Add(data.CurrentName.ToString());
                item.SubItems.Add(data.Type.ToString());
                item.SubItems.Add(data.Telephone.ToString());
                item.SubItems.Add(data.Address.ToString());
                // The Tag is the only link from a row back to its user; edit, delete and unlink
                // depend on it.
                item.Tag = data.UserID;
                this.listView1.Items.Add(item);
                index++;
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click edits the first selected row, so it shares btnEdit_Click's warning when
            // nothing is selected.
            btnEdit_Click(null, null);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = StringTable.GetText(25490);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (string.IsNullOrEmpty(dialog.FileName))
            {
                MessageBox.Show(StringTable.GetText(25562));
                return;
            }

            this.exportFileName = dialog.FileName;
            this.dataViews = new List<DataView>();
            // The snapshot is taken before the extension check, so a rejected file name still
            // replaces dataViews.
            this.dataViews.Add(Helper.GetDataViewByListView(this.listView1));

            FileInfo fileInfo = new FileInfo(dialog.FileName);
            // The extension must equal a single localized string exactly; Equals here is
            // case-sensitive.
            if (!fileInfo.Extension.Equals(StringTable.GetText(25532)))
            {
                MessageBox.Show(StringTable.GetText(25544));
                return;
            }

            // The button stays disabled until the completion handler runs, which blocks a second
            // export while one is running.
            this.btnExport.Enabled = false;
            this.tsProgressBar.Visible = true;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            worker.RunWorkerAsync(dialog.FileName);
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = "";
            DataTable dtMaster = this.dataViews[0].ToTable();
            AsposeExcelTools.DataTableToExcel2(dtMaster, (string)e.Argument, out error);
            e.Result = error;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnExport.Enabled = true;
            this.tsProgressBar.Visible = false;
            if (e.Error != null || !string.IsNullOrEmpty((string)e.Result))
            {
                MessageUtil.ShowError(e.Error != null ? e.Error.Message : (string)e.Result);
                return;
            }
            if (MessageUtil.ShowYesNoAndTips(StringTable.GetText(25592)) != DialogResult.Yes)
            {
                return;
            }
            // Opens the exported file with the application the system associates with its
            // extension.
            Process.Start(this.exportFileName);
        }

        private void InitAuthorizedFunction()
        {
            this.btnAdd.Enabled = Portal.gc.HasAuthorized(StringTable.GetText(25634));
            this.btnDelete.Enabled = Portal.gc.HasAuthorized(StringTable.GetText(25664));
            this.btnEdit.Enabled = Portal.gc.HasAuthorized(StringTable.GetText(25700));
            this.btnLink.Enabled = Portal.gc.HasAuthorized(StringTable.GetText(25736));
            this.btnUnlink.Enabled = Portal.gc.HasAuthorized(StringTable.GetText(25794));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box fills the area below the toolbar, and the progress bar
        /// starts hidden until an export begins.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPowerUser));
            this.toolStrip1 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btnLink = new ToolStripButton();
            this.btnUnlink = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btnExport = new ToolStripButton();
            this.btnClose = new ToolStripButton();
            this.listView1 = new ListView();
            this.colNo = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colCurrentName = new ColumnHeader();
            this.colType = new ColumnHeader();
            this.colTelephone = new ColumnHeader();
            this.colAddress = new ColumnHeader();
            this.groupBox1 = new GroupBox();
            this.statusStrip1 = new StatusStrip();
            this.tsProgressBar = new ToolStripProgressBar();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDelete, this.toolStripSeparator1, this.btnLink, this.btnUnlink, this.toolStripSeparator2, this.btnExport, this.btnClose });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = StringTable.GetText(25852);
            this.toolStrip1.Size = new Size(620, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringTable.GetText(25876);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = Properties.Resources.NEW;
            this.btnAdd.ImageTransparentColor = Color.Silver;
            this.btnAdd.Name = StringTable.GetText(25900);
            this.btnAdd.Size = new Size(49, 22);
            this.btnAdd.Text = StringTable.GetText(25918);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Image = Properties.Resources.DATA;
            this.btnEdit.ImageTransparentColor = Color.White;
            this.btnEdit.Name = StringTable.GetText(25926);
            this.btnEdit.Size = new Size(49, 22);
            this.btnEdit.Text = StringTable.GetText(25950);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = Properties.Resources.DELETE;
            this.btnDelete.ImageTransparentColor = Color.Silver;
            this.btnDelete.Name = StringTable.GetText(25958);
            this.btnDelete.Size = new Size(49, 22);
            this.btnDelete.Text = StringTable.GetText(25982);
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.GetText(25990);
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnLink
            // 
            this.btnLink.Image = Properties.Resources.Add;
            this.btnLink.ImageTransparentColor = Color.Silver;
            this.btnLink.Name = StringTable.GetText(26032);
            this.btnLink.Size = new Size(73, 22);
            this.btnLink.Text = StringTable.GetText(26066);
            this.btnLink.Click += new EventHandler(this.btnLink_Click);
            // 
            // btnUnlink
            // 
            this.btnUnlink.Image = Properties.Resources.Remove;
            this.btnUnlink.ImageTransparentColor = Color.Silver;
            this.btnUnlink.Name = StringTable.GetText(26078);
            this.btnUnlink.Size = new Size(73, 22);
            this.btnUnlink.Text = StringTable.GetText(26118);
            this.btnUnlink.Click += new EventHandler(this.btnUnlink_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.GetText(26130);
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnExport
            // 
            this.btnExport.Image = Properties.Resources.DATABASE;
            this.btnExport.ImageTransparentColor = Color.White;
            this.btnExport.Name = StringTable.GetText(26172);
            this.btnExport.Size = new Size(79, 22);
            this.btnExport.Text = StringTable.GetText(26196);
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Image = Properties.Resources.CLOSE;
            this.btnClose.ImageTransparentColor = Color.Silver;
            this.btnClose.Name = StringTable.GetText(26214);
            this.btnClose.Size = new Size(49, 22);
            this.btnClose.Text = StringTable.GetText(26236);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.colNo, this.colName, this.colCurrentName, this.colType, this.colTelephone, this.colAddress });
            this.listView1.Font = new Font(StringTable.GetText(26244), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(10, 20);
            this.listView1.Name = StringTable.GetText(26252);
            this.listView1.Size = new Size(602, 403);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // colNo
            // 
            this.colNo.Text = StringTable.GetText(26274);
            // 
            // colName
            // 
            this.colName.Text = StringTable.GetText(26282);
            this.colName.Width = 100;
            // 
            // colCurrentName
            // 
            this.colCurrentName.Text = StringTable.GetText(26292);
            this.colCurrentName.Width = 100;
            // 
            // colType
            // 
            this.colType.Text = StringTable.GetText(26302);
            this.colType.Width = 80;
            // 
            // colTelephone
            // 
            this.colTelephone.Text = StringTable.GetText(26314);
            this.colTelephone.Width = 100;
            // 
            // colAddress
            // 
            this.colAddress.Text = StringTable.GetText(26322);
            this.colAddress.Width = 150;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 25);
            this.groupBox1.Name = StringTable.GetText(26330);
            this.groupBox1.Size = new Size(620, 448);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.GetText(26352);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsProgressBar });
            this.statusStrip1.Location = new Point(0, 451);
            this.statusStrip1.Name = StringTable.GetText(26368);
            this.statusStrip1.Size = new Size(620, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = StringTable.GetText(26396);
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = StringTable.GetText(26424);
            this.tsProgressBar.Size = new Size(200, 16);
            this.tsProgressBar.Visible = false;
            // 
            // FrmPowerUser
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 473);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = (Icon)resources.GetObject(StringTable.GetText(26454));
            this.Name = StringTable.GetText(26478);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.GetText(26506);
            this.Load += new EventHandler(this.FrmPowerUser_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
