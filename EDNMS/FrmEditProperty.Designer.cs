namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 编辑模具属性窗体
    /// </summary>
    partial class FrmEditProperty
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
            this.cmbStencil = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstMaster = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstProperty = new System.Windows.Forms.ListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbx_ClassType = new System.Windows.Forms.ComboBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.TxtFormat = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txt_Value = new System.Windows.Forms.TextBox();
            this.lblSortKey = new System.Windows.Forms.Label();
            this.txt_SortKey = new System.Windows.Forms.TextBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.TxtPrompt = new System.Windows.Forms.TextBox();
            this.lblVisible = new System.Windows.Forms.Label();
            this.RadVisible = new System.Windows.Forms.RadioButton();
            this.RadGroupVisible = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbStencil
            // 
            this.cmbStencil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStencil.FormattingEnabled = true;
            this.cmbStencil.Location = new System.Drawing.Point(13, 13);
            this.cmbStencil.Name = "cmbStencil";
            this.cmbStencil.Size = new System.Drawing.Size(198, 20);
            this.cmbStencil.TabIndex = 0;
            this.cmbStencil.SelectedIndexChanged += new System.EventHandler(this.cmbStencil_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstMaster);
            this.groupBox1.Location = new System.Drawing.Point(13, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 349);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模具";
            // 
            // lstMaster
            // 
            this.lstMaster.HideSelection = false;
            this.lstMaster.Location = new System.Drawing.Point(7, 21);
            this.lstMaster.Name = "lstMaster";
            this.lstMaster.MultiSelect = false;
            this.lstMaster.Size = new System.Drawing.Size(185, 322);
            this.lstMaster.TabIndex = 0;
            this.lstMaster.UseCompatibleStateImageBehavior = false;
            this.lstMaster.View = System.Windows.Forms.View.List;
            this.lstMaster.SelectedIndexChanged += new System.EventHandler(this.lstMaster_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstProperty);
            this.groupBox2.Location = new System.Drawing.Point(225, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 349);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "属性";
            // 
            // lstProperty
            // 
            this.lstProperty.HideSelection = false;
            this.lstProperty.Location = new System.Drawing.Point(7, 21);
            this.lstProperty.Name = "lstProperty";
            this.lstProperty.MultiSelect = false;
            this.lstProperty.Size = new System.Drawing.Size(185, 322);
            this.lstProperty.TabIndex = 0;
            this.lstProperty.UseCompatibleStateImageBehavior = false;
            this.lstProperty.View = System.Windows.Forms.View.List;
            this.lstProperty.SelectedIndexChanged += new System.EventHandler(this.lstProperty_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblName);
            this.groupBox3.Controls.Add(this.txt_Name);
            this.groupBox3.Controls.Add(this.lblType);
            this.groupBox3.Controls.Add(this.cbx_ClassType);
            this.groupBox3.Controls.Add(this.lblFormat);
            this.groupBox3.Controls.Add(this.TxtFormat);
            this.groupBox3.Controls.Add(this.lblValue);
            this.groupBox3.Controls.Add(this.txt_Value);
            this.groupBox3.Controls.Add(this.lblSortKey);
            this.groupBox3.Controls.Add(this.txt_SortKey);
            this.groupBox3.Controls.Add(this.lblPrompt);
            this.groupBox3.Controls.Add(this.TxtPrompt);
            this.groupBox3.Controls.Add(this.lblVisible);
            this.groupBox3.Controls.Add(this.RadVisible);
            this.groupBox3.Controls.Add(this.RadGroupVisible);
            this.groupBox3.Controls.Add(this.btnOK);
            this.groupBox3.Controls.Add(this.btnCancel);
            this.groupBox3.Location = new System.Drawing.Point(437, 39);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 349);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "属性值";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(54, 18);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.ReadOnly = true;
            this.txt_Name.Size = new System.Drawing.Size(138, 21);
            this.txt_Name.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(7, 60);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(29, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "类型";
            // 
            // cbx_ClassType
            // 
            this.cbx_ClassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ClassType.FormattingEnabled = true;
            this.cbx_ClassType.Location = new System.Drawing.Point(54, 57);
            this.cbx_ClassType.Name = "cbx_ClassType";
            this.cbx_ClassType.Size = new System.Drawing.Size(138, 20);
            this.cbx_ClassType.TabIndex = 2;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(7, 99);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(29, 12);
            this.lblFormat.TabIndex = 0;
            this.lblFormat.Text = "格式";
            // 
            // TxtFormat
            // 
            this.TxtFormat.Location = new System.Drawing.Point(54, 96);
            this.TxtFormat.Name = "TxtFormat";
            this.TxtFormat.Size = new System.Drawing.Size(138, 21);
            this.TxtFormat.TabIndex = 3;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(7, 138);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(17, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "值";
            // 
            // txt_Value
            // 
            this.txt_Value.Location = new System.Drawing.Point(54, 135);
            this.txt_Value.Name = "txt_Value";
            this.txt_Value.Size = new System.Drawing.Size(138, 21);
            this.txt_Value.TabIndex = 4;
            // 
            // lblSortKey
            // 
            this.lblSortKey.AutoSize = true;
            this.lblSortKey.Location = new System.Drawing.Point(7, 176);
            this.lblSortKey.Name = "lblSortKey";
            this.lblSortKey.Size = new System.Drawing.Size(29, 12);
            this.lblSortKey.TabIndex = 0;
            this.lblSortKey.Text = "排序";
            // 
            // txt_SortKey
            // 
            this.txt_SortKey.Location = new System.Drawing.Point(54, 173);
            this.txt_SortKey.Name = "txt_SortKey";
            this.txt_SortKey.Size = new System.Drawing.Size(138, 21);
            this.txt_SortKey.TabIndex = 5;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(7, 214);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(29, 12);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "提示";
            // 
            // TxtPrompt
            // 
            this.TxtPrompt.Location = new System.Drawing.Point(54, 211);
            this.TxtPrompt.Name = "TxtPrompt";
            this.TxtPrompt.Size = new System.Drawing.Size(138, 21);
            this.TxtPrompt.TabIndex = 6;
            // 
            // lblVisible
            // 
            this.lblVisible.AutoSize = true;
            this.lblVisible.Location = new System.Drawing.Point(7, 253);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(29, 12);
            this.lblVisible.TabIndex = 0;
            this.lblVisible.Text = "可见";
            // 
            // RadVisible
            // 
            this.RadVisible.AutoSize = true;
            this.RadVisible.Checked = true;
            this.RadVisible.Location = new System.Drawing.Point(54, 251);
            this.RadVisible.Name = "RadVisible";
            this.RadVisible.Size = new System.Drawing.Size(47, 16);
            this.RadVisible.TabIndex = 7;
            this.RadVisible.TabStop = true;
            this.RadVisible.Text = "显示";
            // 
            // RadGroupVisible
            // 
            this.RadGroupVisible.AutoSize = true;
            this.RadGroupVisible.Location = new System.Drawing.Point(119, 251);
            this.RadGroupVisible.Name = "RadGroupVisible";
            this.RadGroupVisible.Size = new System.Drawing.Size(47, 16);
            this.RadGroupVisible.TabIndex = 8;
            this.RadGroupVisible.Text = "隐藏";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(51, 307);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "修改";
            this.btnOK.Click += new System.EventHandler(this.Btn_ModifyProperty);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(131, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "关闭";
            // 
            // FrmEditProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(650, 400);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbStencil);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑属性";
            this.Load += new System.EventHandler(this.FrmEditProperty_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditProperty_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbStencil;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lstMaster;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lstProperty;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbx_ClassType;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.TextBox TxtFormat;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txt_Value;
        private System.Windows.Forms.Label lblSortKey;
        private System.Windows.Forms.TextBox txt_SortKey;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox TxtPrompt;
        private System.Windows.Forms.Label lblVisible;
        private System.Windows.Forms.RadioButton RadVisible;
        private System.Windows.Forms.RadioButton RadGroupVisible;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
