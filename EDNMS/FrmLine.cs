using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 导线编辑窗口: 导线型号的单位长度电阻
    /// </summary>
    public partial class FrmLine : BaseForm
    {
        private LineLossParameterBLL bll = new LineLossParameterBLL();

        public FrmLine()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 型号ID
        /// </summary>
        private string modelID = null;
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
        private void FrmLine_Load(object sender, EventArgs e)
        {
            // A non-empty ModelID means editing an existing model, so its code is locked; if
            // GetLine returns null the resistance box stays blank.
            if (!string.IsNullOrEmpty(modelID))
            {
                txtModelCode.Enabled = false;
                txtModelCode.Text = modelID;
                LineInfo pVal = bll.GetLine(modelID);
                if (pVal != null)
                {
                    txtResistance.Text = pVal.Resistance.ToString();
                }
            }
        }

        /// <summary>
        /// 保存导线型号
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK's designer DialogResult is OK, which would close the form even when validation
            // fails; resetting it here keeps the dialog open until the save succeeds.
            this.DialogResult = DialogResult.None;

            decimal resistance;
            if (txtModelCode.Text.Trim() == "" || !decimal.TryParse(txtResistance.Text.Trim(), out resistance))
            {
                MessageUtil.ShowTips("请输入完整信息！");
                return;
            }

            // When SaveLine returns false the dialog stays open and shows no message here.
            if (bll.SaveLine(txtModelCode.Text.Trim(), resistance))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
