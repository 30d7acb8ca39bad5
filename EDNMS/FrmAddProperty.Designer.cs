namespace MELNEMEX.EDNMS.UI
{
    partial class FrmAddProperty
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddProperty));
            this.cmbStencil = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstProperty = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstModel = new System.Windows.Forms.ListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RadGroupVisible = new System.Windows.Forms.RadioButton();
            this.RadVisible = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbx_ClassType = new System.Windows.Forms.ComboBox();
            this.lblVisible = new System.Windows.Forms.Label();
            this.TxtPrompt = new System.Windows.Forms.TextBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txt_SortKey = new System.Windows.Forms.TextBox();
            this.lblSortKey = new System.Windows.Forms.Label();
            this.txt_Value = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.TxtFormat = new System.Windows.Forms.TextBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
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
            this.groupBox1.Controls.Add(this.lstProperty);
            this.groupBox1.Location = new System.Drawing.Point(13, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 349);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Masters";
            // 
            // lstProperty
            // 
            this.lstProperty.Location = new System.Drawing.Point(7, 21);
            this.lstProperty.Name = "lstProperty";
            this.lstProperty.Size = new System.Drawing.Size(185, 322);
            this.lstProperty.TabIndex = 0;
            this.lstProperty.UseCompatibleStateImageBehavior = false;
            this.lstProperty.View = System.Windows.Forms.View.List;
            this.lstProperty.DoubleClick += new System.EventHandler(this.lstProperty_DoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstModel);
            this.groupBox2.Location = new System.Drawing.Point(285, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 349);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selected";
            // 
            // lstModel
            // 
            this.lstModel.Location = new System.Drawing.Point(7, 21);
            this.lstModel.Name = "lstModel";
            this.lstModel.Size = new System.Drawing.Size(185, 322);
            this.lstModel.TabIndex = 0;
            this.lstModel.UseCompatibleStateImageBehavior = false;
            this.lstModel.View = System.Windows.Forms.View.List;
            this.lstModel.DoubleClick += new System.EventHandler(this.lstModel_DoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RadGroupVisible);
            this.groupBox3.Controls.Add(this.RadVisible);
            this.groupBox3.Controls.Add(this.btnOK);
            this.groupBox3.Controls.Add(this.btnCancel);
            this.groupBox3.Controls.Add(this.cbx_ClassType);
            this.groupBox3.Controls.Add(this.lblVisible);
            this.groupBox3.Controls.Add(this.TxtPrompt);
            this.groupBox3.Controls.Add(this.lblPrompt);
            this.groupBox3.Controls.Add(this.txt_SortKey);
            this.groupBox3.Controls.Add(this.lblSortKey);
            this.groupBox3.Controls.Add(this.txt_Value);
            this.groupBox3.Controls.Add(this.lblValue);
            this.groupBox3.Controls.Add(this.TxtFormat);
            this.groupBox3.Controls.Add(this.lblFormat);
            this.groupBox3.Controls.Add(this.lblType);
            this.groupBox3.Controls.Add(this.txt_Name);
            this.groupBox3.Controls.Add(this.lblName);
            this.groupBox3.Location = new System.Drawing.Point(500, 39);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(198, 349);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Property";
            // 
            // RadGroupVisible
            // 
            this.RadGroupVisible.AutoSize = true;
            this.RadGroupVisible.Location = new System.Drawing.Point(119, 251);
            this.RadGroupVisible.Name = "RadGroupVisible";
            this.RadGroupVisible.Size = new System.Drawing.Size(47, 16);
            this.RadGroupVisible.TabIndex = 8;
            this.RadGroupVisible.TabStop = true;
            this.RadGroupVisible.Text = "Hide";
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
            this.RadVisible.Text = "Show";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(51, 307);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "Add";
            this.btnOK.Click += new System.EventHandler(this.Btn_AddProperty);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(131, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbx_ClassType
            // 
            this.cbx_ClassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_ClassType.FormattingEnabled = true;
            this.cbx_ClassType.Location = new System.Drawing.Point(54, 58);
            this.cbx_ClassType.Name = "cbx_ClassType";
            this.cbx_ClassType.Size = new System.Drawing.Size(138, 20);
            this.cbx_ClassType.TabIndex = 2;
            // 
            // lblVisible
            // 
            this.lblVisible.AutoSize = true;
            this.lblVisible.Location = new System.Drawing.Point(7, 253);
            this.lblVisible.Name = "lblVisible";
            this.lblVisible.Size = new System.Drawing.Size(35, 12);
            this.lblVisible.TabIndex = 0;
            this.lblVisible.Text = "Visible";
            // 
            // TxtPrompt
            // 
            this.TxtPrompt.Location = new System.Drawing.Point(54, 211);
            this.TxtPrompt.Name = "TxtPrompt";
            this.TxtPrompt.Size = new System.Drawing.Size(138, 21);
            this.TxtPrompt.TabIndex = 6;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(7, 214);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(35, 12);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "Prompt";
            // 
            // txt_SortKey
            // 
            this.txt_SortKey.Location = new System.Drawing.Point(54, 173);
            this.txt_SortKey.Name = "txt_SortKey";
            this.txt_SortKey.Size = new System.Drawing.Size(138, 21);
            this.txt_SortKey.TabIndex = 5;
            // 
            // lblSortKey
            // 
            this.lblSortKey.AutoSize = true;
            this.lblSortKey.Location = new System.Drawing.Point(7, 176);
            this.lblSortKey.Name = "lblSortKey";
            this.lblSortKey.Size = new System.Drawing.Size(35, 12);
            this.lblSortKey.TabIndex = 0;
            this.lblSortKey.Text = "Sort";
            // 
            // txt_Value
            // 
            this.txt_Value.Location = new System.Drawing.Point(54, 135);
            this.txt_Value.Name = "txt_Value";
            this.txt_Value.Size = new System.Drawing.Size(138, 21);
            this.txt_Value.TabIndex = 4;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(19, 138);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(23, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "Value";
            // 
            // TxtFormat
            // 
            this.TxtFormat.Location = new System.Drawing.Point(54, 96);
            this.TxtFormat.Name = "TxtFormat";
            this.TxtFormat.Size = new System.Drawing.Size(138, 21);
            this.TxtFormat.TabIndex = 3;
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(7, 99);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(35, 12);
            this.lblFormat.TabIndex = 0;
            this.lblFormat.Text = "Format";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(7, 60);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(54, 18);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(138, 21);
            this.txt_Name.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(218, 79);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(61, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(218, 117);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(61, 23);
            this.btnAddAll.TabIndex = 2;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(218, 156);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(61, 23);
            this.btnRemoveAll.TabIndex = 2;
            this.btnRemoveAll.Text = "<<";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(218, 194);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(61, 23);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "<";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // FrmAddProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(723, 408);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbStencil);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Property";
            this.Load += new System.EventHandler(this.FrmAddProperty_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddProperty_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbStencil;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lstProperty;
        private System.Windows.Forms.ListView lstModel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.RadioButton RadGroupVisible;
        private System.Windows.Forms.RadioButton RadVisible;
        private System.Windows.Forms.ComboBox cbx_ClassType;
        private System.Windows.Forms.Label lblVisible;
        private System.Windows.Forms.TextBox TxtPrompt;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txt_SortKey;
        private System.Windows.Forms.Label lblSortKey;
        private System.Windows.Forms.TextBox txt_Value;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox TxtFormat;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
