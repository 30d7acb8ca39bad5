using System;
using System.Windows.Forms;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 输入停电或恢复送电的时间
    /// </summary>
    public partial class FrmInputTime : BaseForm
    {
        /// <summary>
        /// Must equal lblPrompt's designer text, because Load swaps in the resume prompt only while
        /// the label still shows this value, so a prompt set by the caller is kept.
        /// </summary>
        private const string PowerCutPrompt = "请输入停电时间：";

        private DateTime inputTime = DateTime.Now;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmInputTime()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否恢复送电(输入送电时间)
        /// </summary>
        public bool IsResumePower { get; set; }

        /// <summary>
        /// 输入的时间
        /// </summary>
        public DateTime InputTime
        {
            get { return inputTime; }
            set { inputTime = value; }
        }

        /// <summary>
        /// 输入的时间(同InputTime)
        /// </summary>
        public DateTime Datetime
        {
            get { return InputTime; }
            set { InputTime = value; }
        }

        private void FrmInputTime_Load(object sender, EventArgs e)
        {
            // 恢复送电时输入送电时间, 调用者另给了提示的除外
            if (IsResumePower && lblPrompt.Text == PowerCutPrompt)
            {
                this.Text = "恢复送电";
                lblPrompt.Text = "请输入送电时间：";
            }
            dtpTime.Value = inputTime;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK copies the picker back; on Cancel InputTime keeps the caller's value, or the
            // form's creation time if none was set.
            inputTime = dtpTime.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}
