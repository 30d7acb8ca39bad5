namespace MELNEMEX.EDNMS.UI
{
    partial class FrmSignInfo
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
            this.lvwSign = new System.Windows.Forms.ListView();
            this.colSignType = new System.Windows.Forms.ColumnHeader();
            this.colSigner = new System.Windows.Forms.ColumnHeader();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvwSign
            // 
            this.lvwSign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSignType,
            this.colSigner});
            this.lvwSign.FullRowSelect = true;
            this.lvwSign.GridLines = true;
            this.lvwSign.Location = new System.Drawing.Point(12, 12);
            this.lvwSign.MultiSelect = false;
            this.lvwSign.Name = "lvwSign";
            this.lvwSign.Size = new System.Drawing.Size(300, 150);
            this.lvwSign.TabIndex = 0;
            this.lvwSign.UseCompatibleStateImageBehavior = false;
            this.lvwSign.View = System.Windows.Forms.View.Details;
            // 
            // colSignType
            // 
            this.colSignType.Text = "签署";
            this.colSignType.Width = 90;
            // 
            // colSigner
            // 
            this.colSigner.Text = "签名";
            this.colSigner.Width = 180;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(12, 177);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(125, 12);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "当前图纸没有签名页！";
            this.lblInfo.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(237, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmSignInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 207);
            this.Controls.Add(this.lvwSign);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSignInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "签名信息";
            this.Load += new System.EventHandler(this.FrmSignInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView lvwSign;
        private System.Windows.Forms.ColumnHeader colSignType;
        private System.Windows.Forms.ColumnHeader colSigner;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnClose;
    }
}
