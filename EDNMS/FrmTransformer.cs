/*
 * Dialog for creating or editing one transformer model: a model code plus two loss values. When
 * ModelID is set before the form is shown, Load locks the code box and fills the fields from
 * LineLossParameterBLL. OK checks that all three fields are filled, then passes the code and both
 * losses, as decimals, to SaveTransformer. The dialog closes with OK only when that save returns
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 变压器编辑窗口
    /// </summary>
    public class FrmTransformer : BaseForm
    {
        private LineLossParameterBLL bll = new LineLossParameterBLL();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblModelCode;
        private System.Windows.Forms.TextBox txtModelCode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblTongLoss;
        private System.Windows.Forms.Label lblTieLoss;
        private System.Windows.Forms.NumEdit txtTongLoss;
        private System.Windows.Forms.NumEdit txtTieLoss;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        public FrmTransformer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 型号ID
        /// </summary>
        private string modelID = null;
        /// <summary>
        /// Set this before the form loads. Null or empty means a new model, and the code box stays
        /// editable.
        /// </summary>
        public string ModelID
        {
            get
            {
                return modelID;
            }
            set
            {
                modelID = value;
            }
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTransformer_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(modelID))
            {
                // The model code identifies the record being edited, so it cannot be changed here.
                txtModelCode.Enabled = false;
                TransformerInfo pVal = bll.GetTransfomer(modelID);
                if (pVal != null)
                {
                    txtModelCode.Text = pVal.Model;
                    txtTieLoss.Text = pVal.TieLoss.ToString();
                    txtTongLoss.Text = pVal.TongLoss.ToString();
                }
                else
                {
                    // No stored record was found for this ID, so the ID is shown as the code and
                    // both loss boxes stay empty.
                    txtModelCode.Text = modelID;
                }
            }
        }

        /// <summary>
        /// 保存变压器型号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK's designer DialogResult of OK would close the form on every click. Resetting
            // it to None keeps the form open unless the save succeeds.
            this.DialogResult = DialogResult.None;

            bool valid;
            // Each field must be non-blank after trimming, so a value of "  " counts as empty.
            if (txtModelCode.Text.Trim() == "")
            {
                valid = false;
            }
            else if (txtTieLoss.Text.Trim() == "")
            {
                valid = false;
            }
            else
            {
                valid = txtTongLoss.Text.Trim() != "";
            }

            if (valid)
            {
                // The model text is passed untrimmed. Convert.ToDecimal parses the loss text using
                // the current culture.
                bool result = bll.SaveTransformer(txtModelCode.Text, Convert.ToDecimal(txtTieLoss.Text), Convert.ToDecimal(txtTongLoss.Text));
                if (result)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageUtil.ShowTips(StringTable.GetText(33558));
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTransformer));
            this.lblModelCode = new System.Windows.Forms.Label();
            this.txtModelCode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTongLoss = new System.Windows.Forms.Label();
            this.lblTieLoss = new System.Windows.Forms.Label();
            this.txtTongLoss = new System.Windows.Forms.NumEdit();
            this.txtTieLoss = new System.Windows.Forms.NumEdit();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblModelCode
            // 
            this.lblModelCode.AutoSize = true;
            this.lblModelCode.Location = new System.Drawing.Point(17, 32);
            this.lblModelCode.Name = StringTable.GetText(33576);
            this.lblModelCode.Size = new System.Drawing.Size(29, 12);
            this.lblModelCode.TabIndex = 0;
            this.lblModelCode.Text = StringTable.GetText(33592);
            // 
            // txtModelCode
            // 
            this.txtModelCode.Location = new System.Drawing.Point(76, 29);
            this.txtModelCode.Name = StringTable.GetText(33600);
            this.txtModelCode.Size = new System.Drawing.Size(242, 21);
            this.txtModelCode.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTongLoss);
            this.groupBox1.Controls.Add(this.lblTieLoss);
            this.groupBox1.Controls.Add(this.lblModelCode);
            this.groupBox1.Controls.Add(this.txtTongLoss);
            this.groupBox1.Controls.Add(this.txtTieLoss);
            this.groupBox1.Controls.Add(this.txtModelCode);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = StringTable.GetText(33620);
            this.groupBox1.Size = new System.Drawing.Size(346, 157);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.GetText(33642);
            // 
            // lblTongLoss
            // 
            this.lblTongLoss.AutoSize = true;
            this.lblTongLoss.Location = new System.Drawing.Point(17, 104);
            this.lblTongLoss.Name = StringTable.GetText(33656);
            this.lblTongLoss.Size = new System.Drawing.Size(53, 12);
            this.lblTongLoss.TabIndex = 0;
            this.lblTongLoss.Text = StringTable.GetText(33672);
            // 
            // lblTieLoss
            // 
            this.lblTieLoss.AutoSize = true;
            this.lblTieLoss.Location = new System.Drawing.Point(17, 68);
            this.lblTieLoss.Name = StringTable.GetText(33688);
            this.lblTieLoss.Size = new System.Drawing.Size(53, 12);
            this.lblTieLoss.TabIndex = 0;
            this.lblTieLoss.Text = StringTable.GetText(33704);
            // 
            // txtTongLoss
            // 
            this.txtTongLoss.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtTongLoss.Location = new System.Drawing.Point(76, 101);
            this.txtTongLoss.Name = StringTable.GetText(33720);
            this.txtTongLoss.Size = new System.Drawing.Size(242, 21);
            this.txtTongLoss.TabIndex = 2;
            // 
            // txtTieLoss
            // 
            this.txtTieLoss.InputType = System.Windows.Forms.NumEdit.NumEditType.Double;
            this.txtTieLoss.Location = new System.Drawing.Point(76, 65);
            this.txtTieLoss.Name = StringTable.GetText(33746);
            this.txtTieLoss.Size = new System.Drawing.Size(242, 21);
            this.txtTieLoss.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(283, 192);
            this.btnCancel.Name = StringTable.GetText(33770);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = StringTable.GetText(33792);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(185, 192);
            this.btnOK.Name = StringTable.GetText(33800);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = StringTable.GetText(33814);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmTransformer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 236);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetText(33822))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(387, 270);
            this.Name = StringTable.GetText(33846);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.GetText(33878);
            this.Load += new System.EventHandler(this.FrmTransformer_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
