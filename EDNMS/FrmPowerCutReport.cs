/*
 * Shows a report for one power cut: a header with the cut time, the restore time and the outage
 * length, then two list views with the affected equipment and the affected power users, both read
 * from one PowerCutBLL. The caller must set StartPowerCutTime and EndPowerCutTime before the form
 * loads, because the Load handler reads them once to build the header and then calls BindData to
 * fill both lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 停电报告: 停电到恢复送电期间停电的设备和受影响的电力用户
    /// </summary>
    public partial class FrmPowerCutReport : BaseForm
    {
        private PowerCutBLL bll;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmPowerCutReport()
        {
            InitializeComponent();
            bll = new PowerCutBLL();
        }

        /// <summary>
        /// 停电时间
        /// </summary>
        public DateTime StartPowerCutTime { get; set; }

        /// <summary>
        /// 恢复送电时间
        /// </summary>
        public DateTime EndPowerCutTime { get; set; }

        private void FrmPowerCutReport_Load(object sender, EventArgs e)
        {
            // The hours part is TotalHours cut down to an integer, and the minutes part is the
            // 0-59 minute component, so a 2 h 35 min outage (TotalHours 2.58) shows as 2小时35分钟; if
            // the end is before the start, both numbers come out negative.
            TimeSpan span = EndPowerCutTime - StartPowerCutTime;
            lblTime.Text = string.Format("停电时间：{0:yyyy-MM-dd HH:mm:ss}    送电时间：{1:yyyy-MM-dd HH:mm:ss}    停电时长：{2}小时{3}分钟",
                StartPowerCutTime, EndPowerCutTime, (int)span.TotalHours, span.Minutes);
            BindData();
        }

        /// <summary>
        /// 列出停电设备和受影响的用户
        /// </summary>
        private void BindData()
        {
            ListViewItem item;
            // Row numbers start at 1 and are reset before the user list is filled.
            int index = 1;
            // Clearing first keeps a second call from appending duplicate rows.
            lvEquipment.Items.Clear();
            foreach (EquipmentStaticInfo equipment in bll.GetPowerCutAffectEquipment())
            {
                // After the row number, sub-items must follow the order of the list view's
                // columns.
                item = new ListViewItem(index.ToString());
                item.SubItems.Add(equipment.DeviceType);
                item.SubItems.Add(equipment.ModelId);
                item.SubItems.Add(equipment.GUID);
                item.SubItems.Add(equipment.Count.ToString());
                lvEquipment.Items.Add(item);
                index++;
            }

            index = 1;
            lvUser.Items.Clear();
            List<PowerUserInfo> users = bll.GetPowerCutAffectUser();
            foreach (PowerUserInfo user in users)
            {
                item = new ListViewItem(index.ToString());
                item.SubItems.Add(user.UserID);
                item.SubItems.Add(user.Name);
                item.SubItems.Add(user.CurrentName);
                item.SubItems.Add(user.Type);
                item.SubItems.Add(user.Telephone);
                item.SubItems.Add(user.Mobile);
                item.SubItems.Add(user.Address);
                // The user ID is kept in Tag as well as in its column.
                item.Tag = user.UserID;
                lvUser.Items.Add(item);
                index++;
            }

            // Both captions show the number of rows, and each returned record gets exactly one
            // row.
            grpEquipment.Text = string.Format("停电设备（{0}）", lvEquipment.Items.Count);
            grpUser.Text = string.Format("停电用户（{0}）", users.Count);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
