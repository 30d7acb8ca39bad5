namespace MELNEMEX.EDNMS.UI
{
    partial class FrmNewSubstation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewSubstation));
            this.label1 = new System.Windows.Forms.Label();
            this.reClose = new System.Windows.Forms.Button();
            this.reOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtSubstation = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "变电站名称：";
            // 
            // reClose
            // 
            this.reClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.reClose.Location = new System.Drawing.Point(285, 125);
            this.reClose.Name = "reClose";
            this.reClose.Size = new System.Drawing.Size(75, 23);
            this.reClose.TabIndex = 1;
            this.reClose.Text = "取消(&C)";
            this.reClose.UseVisualStyleBackColor = true;
            // 
            // reOk
            // 
            this.reOk.Location = new System.Drawing.Point(183, 125);
            this.reOk.Name = "reOk";
            this.reOk.Size = new System.Drawing.Size(75, 23);
            this.reOk.TabIndex = 2;
            this.reOk.Text = "确定(&O)";
            this.reOk.UseVisualStyleBackColor = true;
            this.reOk.Click += new System.EventHandler(this.reOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSubstation);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 88);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // txtSubstation
            // 
            this.txtSubstation.Location = new System.Drawing.Point(91, 34);
            this.txtSubstation.Name = "txtSubstation";
            this.txtSubstation.Size = new System.Drawing.Size(247, 21);
            this.txtSubstation.TabIndex = 3;
            this.txtSubstation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSubstation_KeyUp);
            // 
            // FrmNewSubstation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.reClose;
            this.ClientSize = new System.Drawing.Size(370, 179);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.reOk);
            this.Controls.Add(this.reClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(378, 213);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(378, 213);
            this.Name = "FrmNewSubstation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建变电站";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button reClose;
        private System.Windows.Forms.Button reOk;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.TextBox txtSubstation;

    }
}
