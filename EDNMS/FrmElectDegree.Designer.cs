namespace MELNEMEX.EDNMS.UI
{
    partial class FrmElectDegree
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.txtHour = new System.Windows.Forms.TextBox();
            this.lblElectDegree = new System.Windows.Forms.Label();
            this.txtElectDegree = new System.Windows.Forms.NumEdit();
            this.lblNoElectDegree = new System.Windows.Forms.Label();
            this.txtNoElectDegree = new System.Windows.Forms.NumEdit();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblHour);
            this.groupBox1.Controls.Add(this.txtHour);
            this.groupBox1.Controls.Add(this.lblElectDegree);
            this.groupBox1.Controls.Add(this.txtElectDegree);
            this.groupBox1.Controls.Add(this.lblNoElectDegree);
            this.groupBox1.Controls.Add(this.txtNoElectDegree);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 148);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "电量";
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Location = new System.Drawing.Point(17, 32);
            this.lblHour.Name = "lblHour";
            this.lblHour.TabIndex = 0;
            this.lblHour.Text = "时段(h):";
            // 
            // txtHour
            // 
            this.txtHour.ReadOnly = true;
            this.txtHour.Location = new System.Drawing.Point(130, 29);
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(190, 21);
            this.txtHour.TabIndex = 0;
            // 
            // lblElectDegree
            // 
            this.lblElectDegree.AutoSize = true;
            this.lblElectDegree.Location = new System.Drawing.Point(17, 68);
            this.lblElectDegree.Name = "lblElectDegree";
            this.lblElectDegree.TabIndex = 0;
            this.lblElectDegree.Text = "有功电量(kWh):";
            // 
            // txtElectDegree
            // 
            this.txtElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtElectDegree.Location = new System.Drawing.Point(130, 65);
            this.txtElectDegree.Name = "txtElectDegree";
            this.txtElectDegree.Size = new System.Drawing.Size(190, 21);
            this.txtElectDegree.TabIndex = 1;
            // 
            // lblNoElectDegree
            // 
            this.lblNoElectDegree.AutoSize = true;
            this.lblNoElectDegree.Location = new System.Drawing.Point(17, 104);
            this.lblNoElectDegree.Name = "lblNoElectDegree";
            this.lblNoElectDegree.TabIndex = 0;
            this.lblNoElectDegree.Text = "无功电量(kvarh):";
            // 
            // txtNoElectDegree
            // 
            this.txtNoElectDegree.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtNoElectDegree.Location = new System.Drawing.Point(130, 101);
            this.txtNoElectDegree.Name = "txtNoElectDegree";
            this.txtNoElectDegree.Size = new System.Drawing.Size(190, 21);
            this.txtNoElectDegree.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(185, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(283, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmElectDegree
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(379, 223);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmElectDegree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时段电量";
            this.Load += new System.EventHandler(this.FrmElectDegree_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.TextBox txtHour;
        private System.Windows.Forms.Label lblElectDegree;
        private System.Windows.Forms.NumEdit txtElectDegree;
        private System.Windows.Forms.Label lblNoElectDegree;
        private System.Windows.Forms.NumEdit txtNoElectDegree;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
