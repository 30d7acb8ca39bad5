using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 移动到其他变电站窗体
    /// </summary>
    partial class FrmMoveToSubstation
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
            this.btnPositionSymbol = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblVisioName = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubstationValue = new System.Windows.Forms.Label();
            this.lblSubstationName = new System.Windows.Forms.Label();
            this.cmbNewSubstation = new System.Windows.Forms.ComboBox();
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
            this.groFormPanel.TabIndex = 7;
            this.groFormPanel.TabStop = false;
            this.groFormPanel.Text = "";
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
            // btnPositionSymbol
            // 
            this.btnPositionSymbol.Location = new System.Drawing.Point(184, 144);
            this.btnPositionSymbol.Name = "btnPositionSymbol";
            this.btnPositionSymbol.Size = new System.Drawing.Size(75, 23);
            this.btnPositionSymbol.TabIndex = 6;
            this.btnPositionSymbol.Text = "确  定";
            this.btnPositionSymbol.UseVisualStyleBackColor = true;
            this.btnPositionSymbol.Click += new System.EventHandler(this.btnPositionSymbol_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(286, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取  消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblVisioName
            // 
            this.lblVisioName.AutoSize = true;
            this.lblVisioName.Location = new System.Drawing.Point(93, 24);
            this.lblVisioName.Name = "lblVisioName";
            this.lblVisioName.Size = new System.Drawing.Size(53, 12);
            this.lblVisioName.TabIndex = 0;
            this.lblVisioName.Text = "主变#1";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(22, 24);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(65, 12);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "图纸名称:";
            // 
            // lblSubstationName
            // 
            this.lblSubstationName.AutoSize = true;
            this.lblSubstationName.Location = new System.Drawing.Point(93, 51);
            this.lblSubstationName.Name = "lblSubstationName";
            this.lblSubstationName.Size = new System.Drawing.Size(65, 12);
            this.lblSubstationName.TabIndex = 0;
            this.lblSubstationName.Text = "漳州变电站";
            // 
            // lblSubstationValue
            // 
            this.lblSubstationValue.AutoSize = true;
            this.lblSubstationValue.Location = new System.Drawing.Point(21, 99);
            this.lblSubstationValue.Name = "lblSubstationValue";
            this.lblSubstationValue.Size = new System.Drawing.Size(77, 12);
            this.lblSubstationValue.TabIndex = 0;
            this.lblSubstationValue.Text = "选择新变电站:";
            // 
            // cmbNewSubstation
            // 
            this.cmbNewSubstation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewSubstation.FormattingEnabled = true;
            this.cmbNewSubstation.Location = new System.Drawing.Point(104, 96);
            this.cmbNewSubstation.Name = "cmbNewSubstation";
            this.cmbNewSubstation.Size = new System.Drawing.Size(155, 20);
            this.cmbNewSubstation.TabIndex = 8;
            // 
            // FrmMoveToSubstation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 179);
            this.Controls.Add(this.cmbNewSubstation);
            this.Controls.Add(this.lblSubstationValue);
            this.Controls.Add(this.groFormPanel);
            this.Controls.Add(this.btnPositionSymbol);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMoveToSubstation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图纸换站";
            this.Load += new System.EventHandler(this.FrmMoveToSubstation_Load);
            this.groFormPanel.ResumeLayout(false);
            this.groFormPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 信息分组框
        /// </summary>
        private System.Windows.Forms.GroupBox groFormPanel;

        /// <summary>
        /// Label：lblValue
        /// </summary>
        private System.Windows.Forms.Label lblValue;

        /// <summary>
        /// 设置设备位置按钮
        /// </summary>
        private System.Windows.Forms.Button btnPositionSymbol;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// lblTitle
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// Label：lblSubstationName
        /// </summary>
        private System.Windows.Forms.Label lblSubstationName;

        /// <summary>
        /// Label：lblVisioName
        /// </summary>
        private System.Windows.Forms.Label lblVisioName;

        /// <summary>
        /// Label：lblSubstationValue
        /// </summary>
        private System.Windows.Forms.Label lblSubstationValue;

        /// <summary>
        /// 新变电站列表
        /// </summary>
        public System.Windows.Forms.ComboBox cmbNewSubstation;

        private MELNEMEX.EDNMS.Business.SubstationBLL substationBLL;

        /// <summary>
        /// 图元唯一编码
        /// </summary>
        private string currentVisioID = "";

        /// <summary>
        /// 设备名称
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
        #endregion

    }
}
