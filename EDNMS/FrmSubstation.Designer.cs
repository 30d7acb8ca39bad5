namespace MELNEMEX.EDNMS.UI
{
    partial class FrmSubstation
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_Substation = new System.Windows.Forms.ListView();
            this.col_StationName = new System.Windows.Forms.ColumnHeader();
            this.col_VisioCount = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv_Substation
            // 
            this.lv_Substation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_StationName,
            this.col_VisioCount});
            this.lv_Substation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Substation.FullRowSelect = true;
            this.lv_Substation.HideSelection = false;
            this.lv_Substation.Location = new System.Drawing.Point(0, 0);
            this.lv_Substation.MultiSelect = false;
            this.lv_Substation.Name = "lv_Substation";
            this.lv_Substation.Size = new System.Drawing.Size(200, 625);
            this.lv_Substation.TabIndex = 0;
            this.lv_Substation.UseCompatibleStateImageBehavior = false;
            this.lv_Substation.View = System.Windows.Forms.View.Details;
            // 
            // col_StationName
            // 
            this.col_StationName.Text = "变电站";
            this.col_StationName.Width = 120;
            // 
            // col_VisioCount
            // 
            this.col_VisioCount.Text = "图纸数";
            this.col_VisioCount.Width = 60;
            // 
            // FrmSubstation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 625);
            this.Controls.Add(this.lv_Substation);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.HideOnClose = true;
            this.Name = "FrmSubstation";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "变电站";
            this.Text = "变电站";
            this.Load += new System.EventHandler(this.FrmSubstation_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_Substation;
        private System.Windows.Forms.ColumnHeader col_StationName;
        private System.Windows.Forms.ColumnHeader col_VisioCount;
    }
}
