namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图纸重命名窗体
    /// </summary>
    partial class FrmReNameVisioName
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
            this.groFormPanel = new System.Windows.Forms.GroupBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblVisioName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubstationName = new System.Windows.Forms.Label();
            this.lblNewName = new System.Windows.Forms.Label();
            this.txtNewVisioName = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groFormPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groFormPanel
            // 
            this.groFormPanel.Controls.Add(this.lblTitle);
            this.groFormPanel.Controls.Add(this.lblSubstationName);
            this.groFormPanel.Controls.Add(this.lblVisioName);
            this.groFormPanel.Controls.Add(this.lblValue);
            this.groFormPanel.Location = new System.Drawing.Point(9, 3);
            this.groFormPanel.Name = "groFormPanel";
            this.groFormPanel.Size = new System.Drawing.Size(352, 79);
            this.groFormPanel.TabIndex = 0;
            this.groFormPanel.TabStop = false;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(10, 24);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(77, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "原图纸名称:";
            // 
            // lblVisioName
            // 
            this.lblVisioName.AutoSize = true;
            this.lblVisioName.Location = new System.Drawing.Point(93, 24);
            this.lblVisioName.Name = "lblVisioName";
            this.lblVisioName.Size = new System.Drawing.Size(0, 12);
            this.lblVisioName.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(10, 51);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(77, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "所属变电站:";
            // 
            // lblSubstationName
            // 
            this.lblSubstationName.AutoSize = true;
            this.lblSubstationName.Location = new System.Drawing.Point(93, 51);
            this.lblSubstationName.Name = "lblSubstationName";
            this.lblSubstationName.Size = new System.Drawing.Size(0, 12);
            this.lblSubstationName.TabIndex = 0;
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new System.Drawing.Point(19, 99);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size(77, 12);
            this.lblNewName.TabIndex = 0;
            this.lblNewName.Text = "新图纸名称:";
            // 
            // txtNewVisioName
            // 
            this.txtNewVisioName.Location = new System.Drawing.Point(102, 96);
            this.txtNewVisioName.Name = "txtNewVisioName";
            this.txtNewVisioName.Size = new System.Drawing.Size(259, 21);
            this.txtNewVisioName.TabIndex = 1;
            this.txtNewVisioName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNewVisioName_KeyUp);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确  定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(286, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmReNameVisioName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 179);
            this.Controls.Add(this.txtNewVisioName);
            this.Controls.Add(this.lblNewName);
            this.Controls.Add(this.groFormPanel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReNameVisioName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图纸重命名";
            this.Load += new System.EventHandler(this.FrmReNameVisioName_Load);
            this.groFormPanel.ResumeLayout(false);
            this.groFormPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 信息分组框
        /// </summary>
        private System.Windows.Forms.GroupBox groFormPanel;

        /// <summary>
        /// Label：lblValue
        /// </summary>
        private System.Windows.Forms.Label lblValue;

        /// <summary>
        /// 原图纸名称
        /// </summary>
        private System.Windows.Forms.Label lblVisioName;

        /// <summary>
        /// Label：lblTitle
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// 所属变电站名称
        /// </summary>
        private System.Windows.Forms.Label lblSubstationName;

        /// <summary>
        /// Label：lblNewName
        /// </summary>
        private System.Windows.Forms.Label lblNewName;

        /// <summary>
        /// 新图纸名称
        /// </summary>
        public System.Windows.Forms.TextBox txtNewVisioName;

        /// <summary>
        /// 确定按钮
        /// </summary>
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 图纸ID
        /// </summary>
        private string currentVisioID = "";

        /// <summary>
        /// 图纸名称
        /// </summary>
        private string currentVisioName = "";

        /// <summary>
        /// 变电站编码
        /// </summary>
        private string currentSubstationID = "";

        /// <summary>
        /// 变电站名称
        /// </summary>
        private string currentSubstationName = "";
    }
}
