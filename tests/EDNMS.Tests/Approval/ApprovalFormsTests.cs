/*
 * Drives the approval and edit-log forms by calling their handlers through reflection
 * (ApprovalTests.Call and Field), then checks the controls those handlers fill. Forms that read
 * the current drawing are opened through Opened, which swaps Portal.gc.gVisioImage only for the
 * Load call. Forms that work on the main window run inside OnMainWindow, which puts a fresh
 * signed-in GlobalControl into Portal.gc and restores the previous one afterwards. The colour test
 * rewrites the program's configuration file and writes its saved text back in a finally block.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>The forms of the approval and edit-log menus, through their handlers.</summary>
    [Collection("DeviceTables")]   // writes the program's config: runs apart from the parallel tests
    public class ApprovalFormsTests
    {
        /// <summary>
        /// Expects the Load handler to show red (255,0,0), and expects btnOK_Click to store the
        /// panel's colour under the ApproveColor app setting as text such as RGB(0,128,255).
        /// </summary>
        [Fact]
        public void TheEditColourIsStoredAsTheApproveColorSetting()
        {
            // The config text is read before anything changes so the finally block can restore it;
            // without that, the new ApproveColor would carry over into later tests that read the
            // same file.
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, config = File.ReadAllText(configFile);
            FrmSetEmendColor frm = new FrmSetEmendColor();
            ApprovalTests.Call(frm, "FrmSetEmendColor_Load", null, EventArgs.Empty);
            // Colours are compared through ToArgb because Color equality also compares the name
            // and kind, not only the channel values.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ApprovalTests.Field<Panel>(frm, "pnlColor").BackColor.ToArgb());
            try
            {
                // Setting the panel's BackColor stands in for picking a colour in the dialog, and
                // btnOK_Click is expected to take the colour from there.
                ApprovalTests.Field<Panel>(frm, "pnlColor").BackColor = Color.FromArgb(0, 128, 255);
                ApprovalTests.Call(frm, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // OpenExeConfiguration loads the file again from disk, so this checks what was
                // written rather than a cached setting.
                Assert.Equal("RGB(0,128,255)", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ApproveColor"].Value);
            }
            finally
            {
                File.WriteAllText(configFile, config);
            }
        }

        /// <summary>Opens a form on the drawing as the current one (Portal.gc.gVisioImage) and runs its Load handler.</summary>
        private static T Opened<T>(VisioImageInfo drawing) where T : Form, new()
        {
            // The current image is kept so the finally block can put it back even if the
            // constructor or Load throws, since other tests share Portal.gc.
            VisioImage current = Portal.gc.gVisioImage;
            Portal.gc.gVisioImage = new VisioImage(drawing);
            try
            {
                T frm = new T();
                // Load handlers are found by the name TypeName_Load, for example FrmEmendLog_Load;
                // without such a method, GetMethod returns null and Call throws.
                ApprovalTests.Call(frm, typeof(T).Name + "_Load", null, EventArgs.Empty);
                return frm;
            }
            finally
            {
                // The swap is undone before the form is returned, so only Load runs against the
                // given drawing, and later handler calls see the previous image.
                Portal.gc.gVisioImage = current;
            }
        }

        /// <summary>
        /// Flattens a row into its cell texts; SubItems[0] holds the item's own text, so element 0
        /// is the first column.
        /// </summary>
        private static string[] Row(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void TheApproveMessagesListTheDrawingsHistory()
        {
            // Records two steps: a passed submit, and a proofreading whose IsPass keeps its
            // default of false, which the list is expected to show as 不通过.
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            ApproveBLL bll = new ApproveBLL();
            bll.Approve(new ApproveProcessInfo { VisioID = drawing.VisioID, ApproveType = ApproveType.提交, IsPass = true, Approver = "admin" }, new VisioImage(drawing));
            bll.Approve(new ApproveProcessInfo { VisioID = drawing.VisioID, ApproveType = ApproveType.校对, Approver = "校对员", Notes = "线路编号有误",
                ApproveDate = new DateTime(2024, 5, 6, 7, 8, 9) }, new VisioImage(drawing));

            FrmApproveMessage frm = Opened<FrmApproveMessage>(drawing);
            ListView list = ApprovalTests.Field<ListView>(frm, "lvwApprove");
            Assert.Equal(2, list.Items.Count);
            // The newest step is listed first, with five columns: type, approver, pass result,
            // date as yyyy-MM-dd HH:mm:ss, and notes.
            Assert.Equal(new[] { "校对", "校对员", "不通过", "2024-05-06 07:08:09", "线路编号有误" }, Row(list.Items[0]));
            Assert.Equal("提交", list.Items[1].Text);
            Assert.Contains(drawing.VisioName, frm.Text);
        }

        [Fact]
        public void TheEditLogListsTheDrawingsChangedAndDeletedShapes()
        {
            // A fresh VisioID keeps log rows written by other tests out of this list.
            string visioId = Guid.NewGuid().ToString();
            EmendLogBLL bll = new EmendLogBLL();
            // The log dates are one minute apart, which fixes the order; the older entry is
            // expected first, the opposite of the approval list.
            bll.ModifyEmendLog(new EmendLogInfo { GUID = Guid.NewGuid().ToString(), ShapeName = "1#杆", OperationType = "新增", Operator = "admin",
                LogDate = DateTime.Now.AddMinutes(-1), VisioID = visioId, EquipmentType = "杆塔" }, null);
            bll.ModifyEmendLog(new EmendLogInfo { GUID = Guid.NewGuid().ToString(), ShapeName = "K1", OperationType = "删除", Operator = "admin",
                LogDate = DateTime.Now, VisioID = visioId, EquipmentType = "开关" }, null);

            ListView list = ApprovalTests.Field<ListView>(Opened<FrmEmendLog>(new VisioImageInfo { VisioID = visioId }), "lvwEmendLog");
            // Only the first four columns are compared: operation, shape, equipment type and
            // operator.
            Assert.Equal(new[] { "新增", "1#杆", "杆塔", "admin" }, Row(list.Items[0]).Take(4).ToArray());
            Assert.Equal(new[] { "删除", "K1", "开关", "admin" }, Row(list.Items[1]).Take(4).ToArray());
            Assert.Equal(2, list.Items.Count);
        }

        /// <summary>Runs a job on a main window of its own (Portal.gc.MainDialog, on a new drawing, the admin signed
        /// in), which the forms that work on the drawing reach through BaseForm.VisApplication.</summary>
        private static void OnMainWindow(Action<MainForm> job)
        {
            // Portal.gc is replaced whole and restored in finally, so neither the sign-in nor the
            // main window outlives the job.
            GlobalControl previous = Portal.gc;
            Portal.gc = new GlobalControl();
            // Sign-in happens before MainForm is built, so the form is constructed under the admin
            // session.
            Portal.gc.SignIn(new LoginBLL().Login("admin", "admin"));
            try
            {
                Portal.gc.MainDialog = new MainForm();
                job(Portal.gc.MainDialog);
            }
            finally
            {
                // The null check covers a MainForm constructor that threw before the assignment.
                if (Portal.gc.MainDialog != null) Portal.gc.MainDialog.Dispose();
                Portal.gc = previous;
            }
        }

        [Fact]
        public void DeviceSearchFindsTheDrawingsShapesByAPropertyAndSelectsThem()
        {
            OnMainWindow(main =>
            {
                // The GUID suffix makes the type unique, so only this test's two poles can match
                // the search.
                string type = "杆塔" + Guid.NewGuid().ToString("N");
                // Pages[1] is the first page, because the collection is 1-based; a second page
                // holds one pole so the search is seen to cover more than one page.
                Page page1 = main.VisDocument.Pages[1], page2 = main.VisDocument.Pages.Add();
                Shape pole1 = VisioImageBLLTests.Device(page1, type, Guid.NewGuid().ToString(), "1#杆");
                VisioImageBLLTests.Device(page1, "开关", Guid.NewGuid().ToString(), "K1");
                Shape pole2 = VisioImageBLLTests.Device(page2, type, Guid.NewGuid().ToString(), "2#杆");

                FrmDeviceSearch frm = new FrmDeviceSearch();
                frm.Show();   // as MainForm opens it: its Load lists the properties
                ComboBox property = ApprovalTests.Field<ComboBox>(frm, "cmbProperty");
                Assert.Contains("EquipGuid", property.Items.Cast<string>());
                property.Text = "Type";
                // Searching with the type minus its first two characters expects a match on part
                // of the value, not only on the whole.
                ApprovalTests.Field<TextBox>(frm, "txtValue").Text = type.Substring(2);
                ApprovalTests.Call(frm, "btnSearch_Click", null, EventArgs.Empty);
                ListView result = ApprovalTests.Field<ListView>(frm, "lvwResult");
                // The third column is expected to carry the label passed to Device, one row per
                // pole in page order.
                Assert.Equal(new[] { "1#杆", "2#杆" }, result.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
                // After a search, the first match alone is expected to be selected in the main
                // window.
                Assert.Same(pole1, Assert.Single(main.VisWindow.Selection.Cast<Shape>()));

                // a result picked in the list: its page is shown with it selected
                result.Items[1].Selected = true;
                // A double-click on the second result is expected to show page2 and select that
                // pole alone.
                ApprovalTests.Call(frm, "lvwResult_DoubleClick", null, EventArgs.Empty);
                Assert.Same(page2, main.VisWindow.Page);
                Assert.Same(pole2, Assert.Single(main.VisWindow.Selection.Cast<Shape>()));
                frm.Close();
            });
        }

        [Fact]
        public void SignInfoListsTheSignersOfTheSignOffPage()
        {
            OnMainWindow(main =>
            {
                // the default template's sign-off page (VisioImage_TempPage) has a shape per signer
                new VisioImageBLL().SignVisioImage(ApproveType.提交, main.VisDocument, "张三");
                new VisioImageBLL().SignVisioImage(ApproveType.校对, main.VisDocument, "李四");

                // Showing the window runs its Load, which enables the menu item; PerformClick
                // raises no click on a disabled item.
                main.Show();   // 工具 > 设计资源 > 签名信息, enabled as the main window's Load leaves it
                string[] signers = null;
                // The rows are copied inside the callback while the form is open, and the form is
                // then closed there.
                UiTest.Modal(() => ApprovalTests.Field<ToolStripItem>(main, "editItem5").PerformClick(), frm =>
                {
                    signers = ApprovalTests.Field<ListView>(frm, "lvwSign").Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[1].Text).ToArray();
                    frm.Close();
                });
                // Five rows in sign-off order; the unsigned drawing, review and release rows end
                // in an empty name after the colon.
                Assert.Equal(new[] { "制图:", "提交:张三", "校对:李四", "复核:", "发布:" }, signers);
            });
        }
    }
}
