namespace MELNEMEX.EDNMS.UI
{
    partial class FrmEmendLog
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
            this.lvwEmendLog = new System.Windows.Forms.ListView();
            this.colOperationType = new System.Windows.Forms.ColumnHeader();
            this.colShapeName = new System.Windows.Forms.ColumnHeader();
            this.colEquipmentType = new System.Windows.Forms.ColumnHeader();
            this.colOperator = new System.Windows.Forms.ColumnHeader();
            this.colLogDate = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwEmendLog
            // 
            this.lvwEmendLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwEmendLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOperationType,
            this.colShapeName,
            this.colEquipmentType,
            this.colOperator,
            this.colLogDate});
            this.lvwEmendLog.FullRowSelect = true;
            this.lvwEmendLog.GridLines = true;
            this.lvwEmendLog.Location = new System.Drawing.Point(12, 12);
            this.lvwEmendLog.MultiSelect = false;
            this.lvwEmendLog.Name = "lvwEmendLog";
            this.lvwEmendLog.Size = new System.Drawing.Size(560, 300);
            this.lvwEmendLog.TabIndex = 0;
            this.lvwEmendLog.UseCompatibleStateImageBehavior = false;
            this.lvwEmendLog.View = System.Windows.Forms.View.Details;
            // 
            // colOperationType
            // 
            this.colOperationType.Text = "操作";
            this.colOperationType.Width = 60;
            // 
            // colShapeName
            // 
            this.colShapeName.Text = "图元名称";
            this.colShapeName.Width = 140;
            // 
            // colEquipmentType
            // 
            this.colEquipmentType.Text = "设备类型";
            this.colEquipmentType.Width = 110;
            // 
            // colOperator
            // 
            this.colOperator.Text = "操作人";
            this.colOperator.Width = 90;
            // 
            // colLogDate
            // 
            this.colLogDate.Text = "操作时间";
            this.colLogDate.Width = 130;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(497, 322);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmEmendLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.lvwEmendLog);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmEmendLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑日志";
            this.Load += new System.EventHandler(this.FrmEmendLog_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwEmendLog;
        private System.Windows.Forms.ColumnHeader colOperationType;
        private System.Windows.Forms.ColumnHeader colShapeName;
        private System.Windows.Forms.ColumnHeader colEquipmentType;
        private System.Windows.Forms.ColumnHeader colOperator;
        private System.Windows.Forms.ColumnHeader colLogDate;
        private System.Windows.Forms.Button btnClose;
    }
}
