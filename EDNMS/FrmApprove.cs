/*
 * Dialog that shows one approval type and collects a pass or fail result plus a note. Setting
 * ApproveType refreshes the title and type box and enables the pass/fail choice only for types
 * other than 提交; callers read IsPass and txtNote after an OK result.
 */
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 审核(提交、校对、复核、发布)：审核意见，通过与否
    /// </summary>
    public partial class FrmApprove : BaseForm
    {
        private ApproveType approveType = ApproveType.提交;

        public FrmApprove()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the setter writes to controls.
            ApproveType = ApproveType.提交;
        }

        /// <summary>
        /// 审核类型
        /// </summary>
        public ApproveType ApproveType
        {
            get { return approveType; }
            set
            {
                approveType = value;
                this.Text = "审核 - " + DoType;
                this.txtApproveType.Text = DoType;
                //提交无所谓通过与否
                this.grpPass.Enabled = (value != ApproveType.提交);
                // Every change of type resets the choice to pass, so for 提交 IsPass is always true.
                this.rbPass.Checked = true;
            }
        }

        /// <summary>
        /// 是否通过
        /// </summary>
        public bool IsPass
        {
            get { return this.rbPass.Checked; }
        }

        /// <summary>
        /// 执行的操作(审核类型的名称)，用于提示
        /// </summary>
        public string DoType
        {
            get { return approveType.ToString(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK is set before closing so ShowDialog returns OK; cancelling returns Cancel through
            // btnCancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
