using System;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 关联用户: 把尚未依附到设备上的电力用户依附到设备
    /// </summary>
    public partial class FrmLinkPowerUser : BaseForm
    {
        private PowerUserBLL bll;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmLinkPowerUser()
        {
            InitializeComponent();
            bll = new PowerUserBLL();
        }

        /// <summary>
        /// 设备ID(设备GUID)
        /// </summary>
        public string DeviceID { get; set; }

        private void FrmLinkPowerUser_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 列出未依附到设备的用户, 按姓名或编号查找
        /// </summary>
        private void BindData()
        {
            string filter = string.Empty;
            // Single quotes are doubled so the text fits inside the quoted LIKE pattern; for
            // example, O'Neil becomes O''Neil.
            string text = txtFilter.Text.Trim().Replace("'", "''");
            if (text.Length > 0)
            {
                // The filter ends in "AND ", so it is a prefix for a further condition. With empty
                // text it stays empty and no name or ID match applies.
                filter = string.Format("(NAME LIKE '%{0}%' OR ID LIKE '%{0}%') AND ", text);
            }

            lvUser.Items.Clear();
            int index = 1;
            foreach (PowerUserInfo user in bll.GetAllNotInDevice(DeviceID, filter))
            {
                ListViewItem item = new ListViewItem(index.ToString());
                item.SubItems.Add(user.UserID);
                item.SubItems.Add(user.Name);
                item.SubItems.Add(user.Type);
                item.SubItems.Add(user.Telephone);
                item.SubItems.Add(user.Address);
                // Tag carries the user ID that btnOK_Click passes to AttachUser.
                item.Tag = user.UserID;
                lvUser.Items.Add(item);
                index++;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvUser.CheckedItems.Count == 0)
            {
                MessageUtil.ShowWarning("请选择要关联的电力用户！");
                return;
            }
            // Users are attached one call at a time; if a call throws, DialogResult is not set and
            // the form stays open.
            foreach (ListViewItem item in lvUser.CheckedItems)
            {
                bll.AttachUser(item.Tag.ToString(), DeviceID);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
