using System;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>Issue 12: the power users of a device through FrmPowerUser's handlers and the dialogs they open.</summary>
    [Collection("DeviceTables")]   // opens forms: runs apart from the parallel tests
    public class PowerUserFormsTests
    {
        private readonly PowerUserBLL bll = new PowerUserBLL();

        private static string NewId()
        {
            return "PU" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static void SelectUser(ListView list, string userId)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = (string)item.Tag == userId;
            }
        }

        [Fact]
        public void AddLinkEditUnlinkAndDeleteTheUsersOfADevice()
        {
            string device = Guid.NewGuid().ToString(), added = NewId(), other = NewId();
            bll.SavePowerUser(new PowerUserInfo { UserID = other, Name = "张三" + other });
            try
            {
                using (FrmPowerUser frm = new FrmPowerUser { DeviceID = device, DeviceName = "1#开关" })
                {
                    frm.Show();
                    ListView list = Issue12.Field<ListView>(frm, "listView1");
                    Assert.Empty(list.Items);

                    // add: a new user is saved and attached to the device
                    Issue12.Modal(() => Issue12.Call(frm, "btnAdd_Click"), "FrmEditPowerUser", f =>
                    {
                        Issue12.Field<TextBox>(f, "txtUserID").Text = added;
                        Issue12.Field<TextBox>(f, "txtName").Text = "李四";
                        Issue12.Field<ComboBox>(f, "cboType").Text = "居民";
                        Issue12.Call(f, "btnOK_Click");
                    });
                    Assert.Equal(new[] { added }, list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                    Assert.Equal("居民", bll.SelectByID(added).Type);

                    // link: only the users not yet on the device are offered, found by name
                    Issue12.Modal(() => Issue12.Call(frm, "btnLink_Click"), "FrmLinkPowerUser", f =>
                    {
                        Issue12.Field<TextBox>(f, "txtFilter").Text = "张三" + other;
                        Issue12.Call(f, "btnSearch_Click");
                        ListView users = Issue12.Field<ListView>(f, "lvUser");
                        Assert.Equal(new[] { other }, users.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                        users.Items[0].Checked = true;
                        Issue12.Call(f, "btnOK_Click");
                    });
                    Assert.Equal(new[] { added, other }.OrderBy(u => u), list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag).OrderBy(u => u));

                    // edit: the user's fields change, the id stays
                    SelectUser(list, other);
                    Issue12.Modal(() => Issue12.Call(frm, "btnEdit_Click"), "FrmEditPowerUser", f =>
                    {
                        Assert.True(Issue12.Field<TextBox>(f, "txtUserID").ReadOnly);
                        Issue12.Field<TextBox>(f, "txtTelephone").Text = "0571-88888888";
                        Issue12.Call(f, "btnOK_Click");
                    });
                    Assert.Equal("0571-88888888", bll.SelectByID(other).Telephone);
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[4].Text == "0571-88888888");

                    // unlink removes the link only; delete (confirmed) removes the user
                    SelectUser(list, other);
                    Issue12.Call(frm, "btnUnlink_Click");
                    Assert.Equal(new[] { added }, list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                    Assert.NotNull(bll.SelectByID(other));

                    SelectUser(list, added);
                    Issue12.Modal(() => Issue12.Call(frm, "btnDelete_Click"), "-", f => { }, DialogResult.Yes);
                    Assert.Empty(list.Items);
                    Assert.Null(bll.SelectByID(added));
                }
            }
            finally
            {
                bll.DeleteUser(added);
                bll.DeleteUser(other);
            }
        }

        [Fact]
        public void ANewUserNeedsAnIdAndNameAndMayNotTakeAnotherUsersId()
        {
            string id = NewId(), device = Guid.NewGuid().ToString();
            bll.SavePowerUser(new PowerUserInfo { UserID = id, Name = "王五" });
            try
            {
                using (FrmEditPowerUser frm = new FrmEditPowerUser { DeviceID = device, UserId = "" })
                {
                    frm.Show();
                    Issue12.Field<TextBox>(frm, "txtName").Text = "赵六";
                    Issue12.Modal(() => Issue12.Call(frm, "btnOK_Click"), "-", f => { });
                    Issue12.Field<TextBox>(frm, "txtUserID").Text = id;
                    Issue12.Modal(() => Issue12.Call(frm, "btnOK_Click"), "-", f => { });
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                }
                Assert.Equal("王五", bll.SelectByID(id).Name);
                Assert.Empty(bll.SearchAttachedUserByDeviceID(device));
            }
            finally
            {
                bll.DeleteUser(id);
            }
        }
    }
}
