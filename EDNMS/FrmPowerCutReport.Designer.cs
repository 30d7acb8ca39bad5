namespace MELNEMEX.EDNMS.UI
{
    partial class FrmPowerCutReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTime = new System.Windows.Forms.Label();
            this.grpEquipment = new System.Windows.Forms.GroupBox();
            this.lvEquipment = new System.Windows.Forms.ListView();
            this.colEquipNo = new System.Windows.Forms.ColumnHeader();
            this.colDeviceType = new System.Windows.Forms.ColumnHeader();
            this.colModelId = new System.Windows.Forms.ColumnHeader();
            this.colGuid = new System.Windows.Forms.ColumnHeader();
            this.colUserCount = new System.Windows.Forms.ColumnHeader();
            this.grpUser = new System.Windows.Forms.GroupBox();
            this.lvUser = new System.Windows.Forms.ListView();
            this.colUserNo = new System.Windows.Forms.ColumnHeader();
            this.colUserID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCurrentName = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colTelephone = new System.Windows.Forms.ColumnHeader();
            this.colMobile = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpEquipment.SuspendLayout();
            this.grpUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 12);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(65, 12);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "停电时间：";
            // 
            // grpEquipment
            // 
            this.grpEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpEquipment.Controls.Add(this.lvEquipment);
            this.grpEquipment.Location = new System.Drawing.Point(12, 34);
            this.grpEquipment.Name = "grpEquipment";
            this.grpEquipment.Size = new System.Drawing.Size(660, 190);
            this.grpEquipment.TabIndex = 1;
            this.grpEquipment.TabStop = false;
            this.grpEquipment.Text = "停电设备";
            // 
            // lvEquipment
            // 
            this.lvEquipment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colEquipNo,
            this.colDeviceType,
            this.colModelId,
            this.colGuid,
            this.colUserCount});
            this.lvEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEquipment.FullRowSelect = true;
            this.lvEquipment.GridLines = true;
            this.lvEquipment.Location = new System.Drawing.Point(3, 17);
            this.lvEquipment.Name = "lvEquipment";
            this.lvEquipment.Size = new System.Drawing.Size(654, 170);
            this.lvEquipment.TabIndex = 0;
            this.lvEquipment.UseCompatibleStateImageBehavior = false;
            this.lvEquipment.View = System.Windows.Forms.View.Details;
            // 
            // colEquipNo
            // 
            this.colEquipNo.Text = "序号";
            this.colEquipNo.Width = 45;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Text = "设备类型";
            this.colDeviceType.Width = 100;
            // 
            // colModelId
            // 
            this.colModelId.Text = "图元";
            this.colModelId.Width = 80;
            // 
            // colGuid
            // 
            this.colGuid.Text = "设备ID";
            this.colGuid.Width = 280;
            // 
            // colUserCount
            // 
            this.colUserCount.Text = "用户数";
            this.colUserCount.Width = 70;
            // 
            // grpUser
            // 
            this.grpUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUser.Controls.Add(this.lvUser);
            this.grpUser.Location = new System.Drawing.Point(12, 230);
            this.grpUser.Name = "grpUser";
            this.grpUser.Size = new System.Drawing.Size(660, 220);
            this.grpUser.TabIndex = 2;
            this.grpUser.TabStop = false;
            this.grpUser.Text = "停电用户";
            // 
            // lvUser
            // 
            this.lvUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colUserNo,
            this.colUserID,
            this.colName,
            this.colCurrentName,
            this.colType,
            this.colTelephone,
            this.colMobile,
            this.colAddress});
            this.lvUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUser.FullRowSelect = true;
            this.lvUser.GridLines = true;
            this.lvUser.Location = new System.Drawing.Point(3, 17);
            this.lvUser.Name = "lvUser";
            this.lvUser.Size = new System.Drawing.Size(654, 200);
            this.lvUser.TabIndex = 0;
            this.lvUser.UseCompatibleStateImageBehavior = false;
            this.lvUser.View = System.Windows.Forms.View.Details;
            // 
            // colUserNo
            // 
            this.colUserNo.Text = "序号";
            this.colUserNo.Width = 45;
            // 
            // colUserID
            // 
            this.colUserID.Text = "用户编号";
            this.colUserID.Width = 80;
            // 
            // colName
            // 
            this.colName.Text = "姓名";
            this.colName.Width = 80;
            // 
            // colCurrentName
            // 
            this.colCurrentName.Text = "当前姓名";
            this.colCurrentName.Width = 80;
            // 
            // colType
            // 
            this.colType.Text = "客户类型";
            this.colType.Width = 70;
            // 
            // colTelephone
            // 
            this.colTelephone.Text = "电话";
            this.colTelephone.Width = 90;
            // 
            // colMobile
            // 
            this.colMobile.Text = "手机";
            this.colMobile.Width = 90;
            // 
            // colAddress
            // 
            this.colAddress.Text = "住址";
            this.colAddress.Width = 150;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(597, 458);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmPowerCutReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(684, 491);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.grpEquipment);
            this.Controls.Add(this.grpUser);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmPowerCutReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "停电报告";
            this.Load += new System.EventHandler(this.FrmPowerCutReport_Load);
            this.grpEquipment.ResumeLayout(false);
            this.grpUser.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.GroupBox grpEquipment;
        private System.Windows.Forms.ListView lvEquipment;
        private System.Windows.Forms.ColumnHeader colEquipNo;
        private System.Windows.Forms.ColumnHeader colDeviceType;
        private System.Windows.Forms.ColumnHeader colModelId;
        private System.Windows.Forms.ColumnHeader colGuid;
        private System.Windows.Forms.ColumnHeader colUserCount;
        private System.Windows.Forms.GroupBox grpUser;
        private System.Windows.Forms.ListView lvUser;
        private System.Windows.Forms.ColumnHeader colUserNo;
        private System.Windows.Forms.ColumnHeader colUserID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colCurrentName;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colTelephone;
        private System.Windows.Forms.ColumnHeader colMobile;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.Button btnClose;
    }
}
