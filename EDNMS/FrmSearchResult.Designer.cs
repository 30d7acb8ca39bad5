namespace MELNEMEX.EDNMS.UI
{
    partial class FrmSearchResult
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
            this.tabResult = new System.Windows.Forms.TabControl();
            this.tabType = new System.Windows.Forms.TabPage();
            this.lvwType = new System.Windows.Forms.ListView();
            this.colDeviceType = new System.Windows.Forms.ColumnHeader();
            this.colSpecification = new System.Windows.Forms.ColumnHeader();
            this.colAmount = new System.Windows.Forms.ColumnHeader();
            this.colLength = new System.Windows.Forms.ColumnHeader();
            this.colCapacity = new System.Windows.Forms.ColumnHeader();
            this.tabVisio = new System.Windows.Forms.TabPage();
            this.lvwVisio = new System.Windows.Forms.ListView();
            this.colVisioName = new System.Windows.Forms.ColumnHeader();
            this.colVisioAmount = new System.Windows.Forms.ColumnHeader();
            this.colVisioLength = new System.Windows.Forms.ColumnHeader();
            this.colVisioCapacity = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabResult.SuspendLayout();
            this.tabType.SuspendLayout();
            this.tabVisio.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabResult
            // 
            this.tabResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabResult.Controls.Add(this.tabType);
            this.tabResult.Controls.Add(this.tabVisio);
            this.tabResult.Location = new System.Drawing.Point(12, 12);
            this.tabResult.Name = "tabResult";
            this.tabResult.SelectedIndex = 0;
            this.tabResult.Size = new System.Drawing.Size(560, 350);
            this.tabResult.TabIndex = 0;
            // 
            // tabType
            // 
            this.tabType.Controls.Add(this.lvwType);
            this.tabType.Location = new System.Drawing.Point(4, 22);
            this.tabType.Name = "tabType";
            this.tabType.Padding = new System.Windows.Forms.Padding(3);
            this.tabType.Size = new System.Drawing.Size(552, 324);
            this.tabType.TabIndex = 0;
            this.tabType.Text = "按类型规格汇总";
            this.tabType.UseVisualStyleBackColor = true;
            // 
            // lvwType
            // 
            this.lvwType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDeviceType,
            this.colSpecification,
            this.colAmount,
            this.colLength,
            this.colCapacity});
            this.lvwType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwType.FullRowSelect = true;
            this.lvwType.GridLines = true;
            this.lvwType.Location = new System.Drawing.Point(3, 3);
            this.lvwType.Name = "lvwType";
            this.lvwType.Size = new System.Drawing.Size(546, 318);
            this.lvwType.TabIndex = 0;
            this.lvwType.UseCompatibleStateImageBehavior = false;
            this.lvwType.View = System.Windows.Forms.View.Details;
            // 
            // colDeviceType
            // 
            this.colDeviceType.Text = "设备类型";
            this.colDeviceType.Width = 120;
            // 
            // colSpecification
            // 
            this.colSpecification.Text = "规格型号";
            this.colSpecification.Width = 140;
            // 
            // colAmount
            // 
            this.colAmount.Text = "数量";
            this.colAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colAmount.Width = 80;
            // 
            // colLength
            // 
            this.colLength.Text = "长度";
            this.colLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colLength.Width = 90;
            // 
            // colCapacity
            // 
            this.colCapacity.Text = "容量";
            this.colCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colCapacity.Width = 90;
            // 
            // tabVisio
            // 
            this.tabVisio.Controls.Add(this.lvwVisio);
            this.tabVisio.Location = new System.Drawing.Point(4, 22);
            this.tabVisio.Name = "tabVisio";
            this.tabVisio.Padding = new System.Windows.Forms.Padding(3);
            this.tabVisio.Size = new System.Drawing.Size(552, 324);
            this.tabVisio.TabIndex = 1;
            this.tabVisio.Text = "按图纸汇总";
            this.tabVisio.UseVisualStyleBackColor = true;
            // 
            // lvwVisio
            // 
            this.lvwVisio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVisioName,
            this.colVisioAmount,
            this.colVisioLength,
            this.colVisioCapacity});
            this.lvwVisio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwVisio.FullRowSelect = true;
            this.lvwVisio.GridLines = true;
            this.lvwVisio.Location = new System.Drawing.Point(3, 3);
            this.lvwVisio.Name = "lvwVisio";
            this.lvwVisio.Size = new System.Drawing.Size(546, 318);
            this.lvwVisio.TabIndex = 0;
            this.lvwVisio.UseCompatibleStateImageBehavior = false;
            this.lvwVisio.View = System.Windows.Forms.View.Details;
            // 
            // colVisioName
            // 
            this.colVisioName.Text = "图纸";
            this.colVisioName.Width = 260;
            // 
            // colVisioAmount
            // 
            this.colVisioAmount.Text = "数量";
            this.colVisioAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colVisioAmount.Width = 80;
            // 
            // colVisioLength
            // 
            this.colVisioLength.Text = "长度";
            this.colVisioLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colVisioLength.Width = 90;
            // 
            // colVisioCapacity
            // 
            this.colVisioCapacity.Text = "容量";
            this.colVisioCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colVisioCapacity.Width = 90;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 372);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSearchResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 407);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabResult);
            this.MinimizeBox = false;
            this.Name = "FrmSearchResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索结果统计";
            this.Load += new System.EventHandler(this.FrmSearchResult_Load);
            this.tabResult.ResumeLayout(false);
            this.tabType.ResumeLayout(false);
            this.tabVisio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabResult;
        private System.Windows.Forms.TabPage tabType;
        private System.Windows.Forms.ListView lvwType;
        private System.Windows.Forms.ColumnHeader colDeviceType;
        private System.Windows.Forms.ColumnHeader colSpecification;
        private System.Windows.Forms.ColumnHeader colAmount;
        private System.Windows.Forms.ColumnHeader colLength;
        private System.Windows.Forms.ColumnHeader colCapacity;
        private System.Windows.Forms.TabPage tabVisio;
        private System.Windows.Forms.ListView lvwVisio;
        private System.Windows.Forms.ColumnHeader colVisioName;
        private System.Windows.Forms.ColumnHeader colVisioAmount;
        private System.Windows.Forms.ColumnHeader colVisioLength;
        private System.Windows.Forms.ColumnHeader colVisioCapacity;
        private System.Windows.Forms.Button btnClose;
    }
}
