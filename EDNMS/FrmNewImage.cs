/*
 * Dialog that asks for a diagram name and an owning substation. On Load it binds the substation
 * list from the business layer and preselects the entry whose StationID equals
 * Portal.gc.gStationId. Save, or Enter in the name box, checks both inputs and sets DialogResult
 * to OK, which closes a modal dialog. The caller then reads the public txtVisioName and
 * cmbSubstation fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 新建图Form
    /// </summary>
    public class FrmNewImage : BaseForm
    {
        private SubstationBLL substationBll = new SubstationBLL();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmNewImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label label1;
        private Label label2;
        private Button btnSave;
        private Button btnCancel;
        public TextBox txtVisioName;
        public ComboBox cmbSubstation;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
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
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cmbSubstation = new System.Windows.Forms.ComboBox();
            btnSave = new System.Windows.Forms.Button();
            txtVisioName = new System.Windows.Forms.TextBox();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 74);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 12);
            label1.TabIndex = 1;
            label1.Text = "所属变电站：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(26, 31);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 0;
            label2.Text = "一次图名：";
            // 
            // cmbSubstation
            // 
            cmbSubstation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSubstation.FormattingEnabled = true;
            cmbSubstation.Location = new System.Drawing.Point(97, 71);
            cmbSubstation.Name = "cmbSubstation";
            cmbSubstation.Size = new System.Drawing.Size(238, 20);
            cmbSubstation.TabIndex = 5;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(162, 131);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 3;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // txtVisioName
            // 
            txtVisioName.Location = new System.Drawing.Point(97, 28);
            txtVisioName.Name = "txtVisioName";
            txtVisioName.Size = new System.Drawing.Size(238, 21);
            txtVisioName.TabIndex = 0;
            txtVisioName.KeyUp += new KeyEventHandler(txtVisioName_KeyUp);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(260, 131);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmNewImage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(370, 179);
            Controls.Add(cmbSubstation);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(txtVisioName);
            Controls.Add(label1);
            Controls.Add(label2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmNewImage";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "新建一次图";
            Load += new EventHandler(FrmNewImage_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region 窗体加载

        private void FrmNewImage_Load(object sender, EventArgs e)
        {
            List<SubstationInfo> lstSubs = substationBll.GetAllSubstations();
            this.cmbSubstation.DataSource = lstSubs;
            this.cmbSubstation.DisplayMember = "StationName";
            this.cmbSubstation.ValueMember = "StationId";
            SubstationInfo selectedSubstation = null;
            // Scans the bound items for the current station. If none matches, the combo keeps the
            // selection that data binding gave it.
            for (int i = 0; i < this.cmbSubstation.Items.Count; i++)
            {
                selectedSubstation = this.cmbSubstation.Items[i] as SubstationInfo;
                if (selectedSubstation != null && (selectedSubstation.StationID == Portal.gc.gStationId))
                {
                    this.cmbSubstation.SelectedItem = this.cmbSubstation.Items[i];
                    break;
                }
            }
        }
        #endregion

        //保存按钮事件
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Trim rejects whitespace-only names: "   " has length 0 after trimming. Setting
            // DialogResult to None keeps the form open so the user can correct the input.
            if (txtVisioName.Text.Trim().Length == 0)
            {
                DialogResult = DialogResult.None;
                MessageUtil.ShowTips("请输入图名！");
                this.txtVisioName.Focus();
                return;
            }
            // An empty substation list leaves the combo text empty, so this check stops saving
            // when there is no substation to choose.
            if (cmbSubstation.Text.Trim().Length == 0)
            {
                DialogResult = DialogResult.None;
                MessageUtil.ShowTips("请选择所属变电站！");
                this.cmbSubstation.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        //文本框回车键事件
        private void txtVisioName_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Reuses the save checks so Enter behaves like clicking Save. The null sender and
                // args are unused by btnSave_Click.
                btnSave_Click(null, null);
            }
        }
    }
}
