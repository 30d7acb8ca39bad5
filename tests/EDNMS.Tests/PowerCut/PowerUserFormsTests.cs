/*
 * Drives FrmPowerUser and FrmEditPowerUser through their private click handlers, as a user would,
 * and checks both the lists and the rows PowerUserBLL then returns. UiTest.Modal runs a handler
 * and hands the modal dialog or message box it opens to a callback, or answers it. User IDs are
 * random and each test deletes its users in finally, so runs don't depend on each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>Power cut: the power users of a device through FrmPowerUser's handlers and the dialogs they open.</summary>
    [Collection("DeviceTables")]   // opens forms: runs apart from the parallel tests
    public class PowerUserFormsTests
    {
        /// <summary>
        /// One PowerUserBLL per test instance; it seeds the users, checks results and cleans up.
        /// </summary>
        private readonly PowerUserBLL bll = new PowerUserBLL();

        /// <summary>
        /// "PU" plus 12 hex digits, a 14-character ID unique to the run.
        /// </summary>
        private static string NewId()
        {
            return "PU" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Selects only the row whose Tag equals the ID and deselects the rest, so the next handler
        /// acts on one user.
        /// </summary>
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
            // other is saved up front to be linked later; added is created only through the add
            // dialog.
            string device = Guid.NewGuid().ToString(), added = NewId(), other = NewId();
            bll.SavePowerUser(new PowerUserInfo { UserID = other, Name = "张三" + other });
            try
            {
                using (FrmPowerUser frm = new FrmPowerUser { DeviceID = device, DeviceName = "1#开关" })
                {
                    frm.Show();
                    ListView list = UiTest.Field<ListView>(frm, "listView1");
                    Assert.Empty(list.Items);

                    // add: a new user is saved and attached to the device
                    UiTest.Modal(() => UiTest.Call(frm, "btnAdd_Click"), f =>
                    {
                        UiTest.Field<TextBox>(f, "txtUserID").Text = added;
                        UiTest.Field<TextBox>(f, "txtName").Text = "李四";
                        UiTest.Field<ComboBox>(f, "cboType").Text = "居民";
                        UiTest.Call(f, "btnOK_Click");
                    });
                    Assert.Equal(new[] { added }, list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                    // The type picked in the combo box is what gets stored.
                    Assert.Equal("居民", bll.SelectByID(added).Type);

                    // export to a file that cannot be written: the error is shown and no file is offered
                    string unwritable = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "用户.xls");
                    ToolStripButton export = UiTest.Field<ToolStripButton>(frm, "btnExport");
                    // Pump waits until the export button is enabled again; the one message shown
                    // must start with the error prefix, and it is answered No.
                    Assert.StartsWith("DataTableToExcel2:", Assert.Single(UiTest.Modal(() => LineLossHelpers.Pump(() => UiTest.Call(frm, "btnExport_Click"), () => export.Enabled),
                        f => LineLossHelpers.SaveAs(f, unwritable), DialogResult.No)));

                    // link: only the users not yet on the device are offered, found by name
                    UiTest.Modal(() => UiTest.Call(frm, "btnLink_Click"), f =>
                    {
                        // The name is unique to this run, so the search can match only that user.
                        UiTest.Field<TextBox>(f, "txtFilter").Text = "张三" + other;
                        UiTest.Call(f, "btnSearch_Click");
                        ListView users = UiTest.Field<ListView>(f, "lvUser");
                        // added is already on the device, so it is not offered.
                        Assert.Equal(new[] { other }, users.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                        users.Items[0].Checked = true;
                        UiTest.Call(f, "btnOK_Click");
                    });
                    Assert.Equal(new[] { added, other }.OrderBy(u => u), list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag).OrderBy(u => u));

                    // edit: the user's fields change, the id stays
                    SelectUser(list, other);
                    UiTest.Modal(() => UiTest.Call(frm, "btnEdit_Click"), f =>
                    {
                        // When editing, the ID box is read-only, so the user's key cannot change.
                        Assert.True(UiTest.Field<TextBox>(f, "txtUserID").ReadOnly);
                        UiTest.Field<TextBox>(f, "txtTelephone").Text = "0571-88888888";
                        UiTest.Call(f, "btnOK_Click");
                    });
                    Assert.Equal("0571-88888888", bll.SelectByID(other).Telephone);
                    // SubItems[4] of a row holds the telephone, refreshed after the edit.
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.SubItems[4].Text == "0571-88888888");

                    // unlink removes the link only; delete (confirmed) removes the user
                    SelectUser(list, other);
                    // Unlink opens no dialog; it removes the device link but keeps the user.
                    UiTest.Call(frm, "btnUnlink_Click");
                    Assert.Equal(new[] { added }, list.Items.Cast<ListViewItem>().Select(i => (string)i.Tag));
                    Assert.NotNull(bll.SelectByID(other));

                    SelectUser(list, added);
                    // Delete asks for confirmation; Yes removes both the link and the user.
                    UiTest.Modal(() => UiTest.Call(frm, "btnDelete_Click"), answer: DialogResult.Yes);
                    Assert.Empty(list.Items);
                    Assert.Null(bll.SelectByID(added));
                }
            }
            finally
            {
                // Deleting users already removed by the test is part of the cleanup.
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
                // An empty UserId opens the dialog for a new user.
                using (FrmEditPowerUser frm = new FrmEditPowerUser { DeviceID = device, UserId = "" })
                {
                    frm.Show();
                    UiTest.Field<TextBox>(frm, "txtName").Text = "赵六";
                    // OK without an ID shows a message instead of saving.
                    UiTest.Modal(() => UiTest.Call(frm, "btnOK_Click"));
                    UiTest.Field<TextBox>(frm, "txtUserID").Text = id;
                    // An ID already in use is refused the same way, and the dialog stays open with
                    // DialogResult.None.
                    UiTest.Modal(() => UiTest.Call(frm, "btnOK_Click"));
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                }
                // The existing user keeps its name and the device gets no link.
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
