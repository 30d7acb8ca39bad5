/*
 * A read-only dialog that summarises the devices picked by a search, once by type and
 * specification and once by drawing. Both summaries come from VisioImageBLL and are keyed by the
 * login user's IP. The lists are filled once on load and are not refreshed while the form is open.
 */
using System;
using System.Windows.Forms;

using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 搜索结果统计：黑线、黑框搜索选中的设备按类型规格汇总，及按图纸汇总
    /// </summary>
    public partial class FrmSearchResult : BaseForm
    {
        private VisioImageBLL visioImageBLL = new VisioImageBLL();

        public FrmSearchResult()
        {
            InitializeComponent();
        }

        private void FrmSearchResult_Load(object sender, EventArgs e)
        {
            // This login IP is the only key both summaries are fetched with.
            string loginIP = Portal.gc.gLoginUser.LoginIP;

            //按类型、规格汇总
            this.lvwType.Items.Clear();
            foreach (SearchResultInfo info in visioImageBLL.GetSearchSummary(loginIP))
            {
                ListViewItem item = new ListViewItem(info.DeviceType);
                item.SubItems.Add(info.Specification);
                // Amount, length and capacity use the default ToString, so their number format
                // follows the current culture.
                item.SubItems.Add(info.Amount.ToString());
                item.SubItems.Add(info.Length.ToString());
                item.SubItems.Add(info.Capacity.ToString());
                this.lvwType.Items.Add(item);
            }

            //按图纸汇总
            this.lvwVisio.Items.Clear();
            foreach (SearchResultInfo info in visioImageBLL.GetVisioImageSummary(loginIP))
            {
                // In the drawing summary, DeviceType fills the first column, which is headed as
                // the drawing. Specification is not shown, and the four cells match the four
                // columns.
                ListViewItem item = new ListViewItem(info.DeviceType);
                item.SubItems.Add(info.Amount.ToString());
                item.SubItems.Add(info.Length.ToString());
                item.SubItems.Add(info.Capacity.ToString());
                this.lvwVisio.Items.Add(item);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
