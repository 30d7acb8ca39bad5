namespace MELNEMEX.EDNMS.UI
{
    partial class FrmApprove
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
            this.lblApproveType = new System.Windows.Forms.Label();
            this.txtApproveType = new System.Windows.Forms.TextBox();
            this.grpPass = new System.Windows.Forms.GroupBox();
            this.rbPass = new System.Windows.Forms.RadioButton();
            this.rbNoPass = new System.Windows.Forms.RadioButton();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPass.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApproveType
            // 
            this.lblApproveType.AutoSize = true;
            this.lblApproveType.Location = new System.Drawing.Point(12, 17);
            this.lblApproveType.Name = "lblApproveType";
            this.lblApproveType.Size = new System.Drawing.Size(65, 12);
            this.lblApproveType.TabIndex = 0;
            this.lblApproveType.Text = "审核类型：";
            // 
            // txtApproveType
            // 
            this.txtApproveType.Location = new System.Drawing.Point(83, 13);
            this.txtApproveType.Name = "txtApproveType";
            this.txtApproveType.ReadOnly = true;
            this.txtApproveType.Size = new System.Drawing.Size(120, 21);
            this.txtApproveType.TabIndex = 1;
            this.txtApproveType.TabStop = false;
            // 
            // grpPass
            // 
            this.grpPass.Controls.Add(this.rbPass);
            this.grpPass.Controls.Add(this.rbNoPass);
            this.grpPass.Location = new System.Drawing.Point(14, 44);
            this.grpPass.Name = "grpPass";
            this.grpPass.Size = new System.Drawing.Size(346, 48);
            this.grpPass.TabIndex = 2;
            this.grpPass.TabStop = false;
            this.grpPass.Text = "审核结果";
            // 
            // rbPass
            // 
            this.rbPass.AutoSize = true;
            this.rbPass.Checked = true;
            this.rbPass.Location = new System.Drawing.Point(20, 20);
            this.rbPass.Name = "rbPass";
            this.rbPass.Size = new System.Drawing.Size(47, 16);
            this.rbPass.TabIndex = 0;
            this.rbPass.TabStop = true;
            this.rbPass.Text = "通过";
            this.rbPass.UseVisualStyleBackColor = true;
            // 
            // rbNoPass
            // 
            this.rbNoPass.AutoSize = true;
            this.rbNoPass.Location = new System.Drawing.Point(120, 20);
            this.rbNoPass.Name = "rbNoPass";
            this.rbNoPass.Size = new System.Drawing.Size(59, 16);
            this.rbNoPass.TabIndex = 1;
            this.rbNoPass.Text = "不通过";
            this.rbNoPass.UseVisualStyleBackColor = true;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 104);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(65, 12);
            this.lblNote.TabIndex = 3;
            this.lblNote.Text = "审核意见：";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(14, 122);
            this.txtNote.MaxLength = 500;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(346, 96);
            this.txtNote.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(183, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmApprove
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 267);
            this.Controls.Add(this.lblApproveType);
            this.Controls.Add(this.txtApproveType);
            this.Controls.Add(this.grpPass);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmApprove";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "审核";
            this.grpPass.ResumeLayout(false);
            this.grpPass.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblApproveType;
        private System.Windows.Forms.TextBox txtApproveType;
        private System.Windows.Forms.GroupBox grpPass;
        private System.Windows.Forms.RadioButton rbPass;
        private System.Windows.Forms.RadioButton rbNoPass;
        private System.Windows.Forms.Label lblNote;
        public System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
