using MELNEMEX.EDNMS.Business;

namespace MELNEMEX.EDNMS.UI
{
    public partial class FrmSelectType : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpUsed;
        private System.Windows.Forms.GroupBox grpAll;
        private System.Windows.Forms.ListView lstAll;
        private System.Windows.Forms.ComboBox cbGroups;
        private System.Windows.Forms.ListView lstUsed;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private VisioImageBLL m_VisioImageBLL = null;
        private StencilBLL m_StencilBLL = null;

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
            this.grpUsed = new System.Windows.Forms.GroupBox();
            this.grpAll = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstAll = new System.Windows.Forms.ListView();
            this.cbGroups = new System.Windows.Forms.ComboBox();
            this.lstUsed = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpUsed.SuspendLayout();
            this.grpAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpUsed
            // 
            this.grpUsed.Controls.Add(this.lstUsed);
            this.grpUsed.Location = new System.Drawing.Point(314, 6);
            this.grpUsed.Name = "grpUsed";
            this.grpUsed.Size = new System.Drawing.Size(235, 393);
            this.grpUsed.TabIndex = 0;
            this.grpUsed.TabStop = false;
            this.grpUsed.Text = "已选图层和图层组 : ";
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.lstAll);
            this.grpAll.Controls.Add(this.cbGroups);
            this.grpAll.Location = new System.Drawing.Point(12, 6);
            this.grpAll.Name = "grpAll";
            this.grpAll.Size = new System.Drawing.Size(235, 393);
            this.grpAll.TabIndex = 0;
            this.grpAll.TabStop = false;
            this.grpAll.Text = "待选图层和图层组 : ";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(253, 73);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(55, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "移除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.RemoveSelectedItems_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(253, 127);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(55, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "增加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.AddSelectedItems_Click);
            // 
            // lstAll
            // 
            this.lstAll.Location = new System.Drawing.Point(7, 48);
            this.lstAll.Name = "lstAll";
            this.lstAll.Size = new System.Drawing.Size(222, 339);
            this.lstAll.TabIndex = 1;
            this.lstAll.UseCompatibleStateImageBehavior = false;
            this.lstAll.View = System.Windows.Forms.View.List;
            this.lstAll.DoubleClick += new System.EventHandler(this.lstAll_DoubleClick);
            // 
            // cbGroups
            // 
            this.cbGroups.FormattingEnabled = true;
            this.cbGroups.Location = new System.Drawing.Point(7, 21);
            this.cbGroups.Name = "cbGroups";
            this.cbGroups.Size = new System.Drawing.Size(222, 20);
            this.cbGroups.TabIndex = 0;
            this.cbGroups.SelectedIndexChanged += new System.EventHandler(this.cbGroups_SelectedIndexChanged);
            // 
            // lstUsed
            // 
            this.lstUsed.Location = new System.Drawing.Point(6, 21);
            this.lstUsed.Name = "lstUsed";
            this.lstUsed.Size = new System.Drawing.Size(222, 366);
            this.lstUsed.TabIndex = 1;
            this.lstUsed.UseCompatibleStateImageBehavior = false;
            this.lstUsed.View = System.Windows.Forms.View.List;
            this.lstUsed.DoubleClick += new System.EventHandler(this.lstUsed_DoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(374, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(467, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmSelectType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 452);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.grpUsed);
            this.Controls.Add(this.grpAll);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(569, 486);
            this.MinimizeBox = false;
            this.Name = "FrmSelectType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择图元库";
            this.Load += new System.EventHandler(this.FrmSelectType_Load);
            this.grpAll.ResumeLayout(false);
            this.grpUsed.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
