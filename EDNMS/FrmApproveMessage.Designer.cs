namespace MELNEMEX.EDNMS.UI
{
    partial class FrmApproveMessage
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
            this.lvwApprove = new System.Windows.Forms.ListView();
            this.colApproveType = new System.Windows.Forms.ColumnHeader();
            this.colApprover = new System.Windows.Forms.ColumnHeader();
            this.colIsPass = new System.Windows.Forms.ColumnHeader();
            this.colApproveDate = new System.Windows.Forms.ColumnHeader();
            this.colNotes = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwApprove
            // 
            this.lvwApprove.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwApprove.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colApproveType,
            this.colApprover,
            this.colIsPass,
            this.colApproveDate,
            this.colNotes});
            this.lvwApprove.FullRowSelect = true;
            this.lvwApprove.GridLines = true;
            this.lvwApprove.Location = new System.Drawing.Point(12, 12);
            this.lvwApprove.MultiSelect = false;
            this.lvwApprove.Name = "lvwApprove";
            this.lvwApprove.Size = new System.Drawing.Size(560, 300);
            this.lvwApprove.TabIndex = 0;
            this.lvwApprove.UseCompatibleStateImageBehavior = false;
            this.lvwApprove.View = System.Windows.Forms.View.Details;
            // 
            // colApproveType
            // 
            this.colApproveType.Text = "审核类型";
            this.colApproveType.Width = 70;
            // 
            // colApprover
            // 
            this.colApprover.Text = "审核人";
            this.colApprover.Width = 80;
            // 
            // colIsPass
            // 
            this.colIsPass.Text = "审核结果";
            this.colIsPass.Width = 70;
            // 
            // colApproveDate
            // 
            this.colApproveDate.Text = "审核时间";
            this.colApproveDate.Width = 130;
            // 
            // colNotes
            // 
            this.colNotes.Text = "审核意见";
            this.colNotes.Width = 200;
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
            // FrmApproveMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.lvwApprove);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "FrmApproveMessage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "签审消息";
            this.Load += new System.EventHandler(this.FrmApproveMessage_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwApprove;
        private System.Windows.Forms.ColumnHeader colApproveType;
        private System.Windows.Forms.ColumnHeader colApprover;
        private System.Windows.Forms.ColumnHeader colIsPass;
        private System.Windows.Forms.ColumnHeader colApproveDate;
        private System.Windows.Forms.ColumnHeader colNotes;
        private System.Windows.Forms.Button btnClose;
    }
}
