namespace MELNEMEX.EDNMS.UI
{
    partial class FrmSameTower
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
            this.grpGroup = new System.Windows.Forms.GroupBox();
            this.lvGroup = new System.Windows.Forms.ListView();
            this.colGroupNo = new System.Windows.Forms.ColumnHeader();
            this.colGroupTower = new System.Windows.Forms.ColumnHeader();
            this.colGroupVisio = new System.Windows.Forms.ColumnHeader();
            this.grpOther = new System.Windows.Forms.GroupBox();
            this.lvOther = new System.Windows.Forms.ListView();
            this.colOtherNo = new System.Windows.Forms.ColumnHeader();
            this.colOtherTower = new System.Windows.Forms.ColumnHeader();
            this.btnSetSameTower = new System.Windows.Forms.Button();
            this.btnCancelSameTower = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpGroup.SuspendLayout();
            this.grpOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGroup
            // 
            this.grpGroup.Controls.Add(this.lvGroup);
            this.grpGroup.Location = new System.Drawing.Point(12, 12);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(260, 300);
            this.grpGroup.TabIndex = 0;
            this.grpGroup.TabStop = false;
            this.grpGroup.Text = "同杆塔设备";
            // 
            // lvGroup
            // 
            this.lvGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGroupNo,
            this.colGroupTower,
            this.colGroupVisio});
            this.lvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGroup.FullRowSelect = true;
            this.lvGroup.GridLines = true;
            this.lvGroup.Location = new System.Drawing.Point(3, 17);
            this.lvGroup.Name = "lvGroup";
            this.lvGroup.Size = new System.Drawing.Size(254, 280);
            this.lvGroup.TabIndex = 0;
            this.lvGroup.UseCompatibleStateImageBehavior = false;
            this.lvGroup.View = System.Windows.Forms.View.Details;
            // 
            // colGroupNo
            // 
            this.colGroupNo.Text = "序号";
            this.colGroupNo.Width = 45;
            // 
            // colGroupTower
            // 
            this.colGroupTower.Text = "杆塔名称";
            this.colGroupTower.Width = 100;
            // 
            // colGroupVisio
            // 
            this.colGroupVisio.Text = "所在图纸";
            this.colGroupVisio.Width = 100;
            // 
            // grpOther
            // 
            this.grpOther.Controls.Add(this.lvOther);
            this.grpOther.Location = new System.Drawing.Point(362, 12);
            this.grpOther.Name = "grpOther";
            this.grpOther.Size = new System.Drawing.Size(260, 300);
            this.grpOther.TabIndex = 2;
            this.grpOther.TabStop = false;
            this.grpOther.Text = "可选杆塔";
            // 
            // lvOther
            // 
            this.lvOther.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOtherNo,
            this.colOtherTower});
            this.lvOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOther.FullRowSelect = true;
            this.lvOther.GridLines = true;
            this.lvOther.HideSelection = false;
            this.lvOther.Location = new System.Drawing.Point(3, 17);
            this.lvOther.MultiSelect = false;
            this.lvOther.Name = "lvOther";
            this.lvOther.Size = new System.Drawing.Size(254, 280);
            this.lvOther.TabIndex = 0;
            this.lvOther.UseCompatibleStateImageBehavior = false;
            this.lvOther.View = System.Windows.Forms.View.Details;
            // 
            // colOtherNo
            // 
            this.colOtherNo.Text = "序号";
            this.colOtherNo.Width = 45;
            // 
            // colOtherTower
            // 
            this.colOtherTower.Text = "杆塔名称";
            this.colOtherTower.Width = 200;
            // 
            // btnSetSameTower
            // 
            this.btnSetSameTower.Location = new System.Drawing.Point(281, 120);
            this.btnSetSameTower.Name = "btnSetSameTower";
            this.btnSetSameTower.Size = new System.Drawing.Size(75, 23);
            this.btnSetSameTower.TabIndex = 1;
            this.btnSetSameTower.Text = "<< 设置";
            this.btnSetSameTower.UseVisualStyleBackColor = true;
            this.btnSetSameTower.Click += new System.EventHandler(this.btnSetSameTower_Click);
            // 
            // btnCancelSameTower
            // 
            this.btnCancelSameTower.Location = new System.Drawing.Point(12, 322);
            this.btnCancelSameTower.Name = "btnCancelSameTower";
            this.btnCancelSameTower.Size = new System.Drawing.Size(90, 23);
            this.btnCancelSameTower.TabIndex = 3;
            this.btnCancelSameTower.Text = "取消同杆塔";
            this.btnCancelSameTower.UseVisualStyleBackColor = true;
            this.btnCancelSameTower.Click += new System.EventHandler(this.btnCancelSameTower_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(547, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSameTower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(634, 357);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.btnSetSameTower);
            this.Controls.Add(this.grpOther);
            this.Controls.Add(this.btnCancelSameTower);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSameTower";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "同杆塔";
            this.Load += new System.EventHandler(this.FrmSameTower_Load);
            this.grpGroup.ResumeLayout(false);
            this.grpOther.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpGroup;
        private System.Windows.Forms.ListView lvGroup;
        private System.Windows.Forms.ColumnHeader colGroupNo;
        private System.Windows.Forms.ColumnHeader colGroupTower;
        private System.Windows.Forms.ColumnHeader colGroupVisio;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.ListView lvOther;
        private System.Windows.Forms.ColumnHeader colOtherNo;
        private System.Windows.Forms.ColumnHeader colOtherTower;
        private System.Windows.Forms.Button btnSetSameTower;
        private System.Windows.Forms.Button btnCancelSameTower;
        private System.Windows.Forms.Button btnClose;
    }
}
