namespace MELNEMEX.EDNMS.UI
{
    partial class VisioForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ctrlDrawing != null)
            {
                ctrlDrawing.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisioForm));
            this.ctrlDrawing = new AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlDrawing)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlDrawing
            // 
            this.ctrlDrawing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlDrawing.Enabled = true;
            this.ctrlDrawing.Location = new System.Drawing.Point(0, 0);
            this.ctrlDrawing.Name = "ctrlDrawing";
            this.ctrlDrawing.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ctrlDrawing.OcxState")));
            this.ctrlDrawing.Size = new System.Drawing.Size(739, 629);
            this.ctrlDrawing.TabIndex = 4;
            // 
            // VisioForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 629);
            this.Controls.Add(this.ctrlDrawing);
            this.HideOnClose = true;
            this.Name = "VisioForm";
            this.TabText = "文件指向";
            this.Text = "VisioForm";
            ((System.ComponentModel.ISupportInitialize)(this.ctrlDrawing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl ctrlDrawing;
    }
}
