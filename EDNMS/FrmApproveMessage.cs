/*
 * Read-only dialog that, on load, lists the approval records of the drawing in
 * Portal.gc.gVisioImage, fetched from ApproveBLL by VisioID, one row each with type, approver,
 * result, time and note.
 */
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 签审消息：当前图纸的审核记录
    /// </summary>
    public partial class FrmApproveMessage : BaseForm
    {
        private ApproveBLL approveBLL = new ApproveBLL();

        public FrmApproveMessage()
        {
            InitializeComponent();
        }

        private void FrmApproveMessage_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 列出当前图纸的审核记录(最近的在前)
        /// </summary>
        private void BindData()
        {
            VisioImage visioImage = Portal.gc.gVisioImage;
            // The list is cleared before the check, so with no drawing or an empty VisioID the
            // dialog stays empty and keeps its designer title.
            this.lvwApprove.Items.Clear();
            if (visioImage == null || string.IsNullOrEmpty(visioImage.VisioID))
            {
                return;
            }
            this.Text = string.Format("签审消息 - {0}", visioImage.VisioName);

            // Rows appear in the order GetApproveInfos returns them.
            foreach (ApproveProcessInfo info in approveBLL.GetApproveInfos(visioImage.VisioID))
            {
                ListViewItem item = new ListViewItem(info.ApproveType.ToString());
                item.SubItems.Add(info.Approver);
                item.SubItems.Add(info.IsPass ? "通过" : "不通过");
                // Time is shown as year-month-day and 24-hour hours, minutes and seconds.
                item.SubItems.Add(info.ApproveDate.ToString("yyyy-MM-dd HH:mm:ss"));
                item.SubItems.Add(info.Notes);
                item.Tag = info.ID;
                this.lvwApprove.Items.Add(item);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
    }
}
