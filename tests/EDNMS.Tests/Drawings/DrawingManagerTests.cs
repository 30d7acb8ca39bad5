/*
 * Drives the drawing manager and main window end to end against the seeded default template, a
 * live database and a running Visio application. Tests set up stations and saved drawings through
 * DrawingHelpers, then call form handlers through UiTest.Modal, passing a callback for any modal
 * form and an answer for message boxes. The message texts it returns are compared to the exact
 * prompts expected. Results are checked through VisioImageBLL, raw SQL on the device tables and
 * the manager's tree. Jobs that touch the main window run inside OnMainWindow so the global state
 * is restored afterwards. The DeviceTables collection keeps xUnit from running these tests in
 * parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>Drawings: the drawing manager's jobs on the seeded default template, its stencils and device tables.</summary>
    [Collection("DeviceTables")]
    public class DrawingManagerTests
    {
        private readonly VisioImageBLL bll = new VisioImageBLL();

        /// <summary>
        /// Unique drawing names keep the published-name checks from hitting drawings of earlier
        /// runs.
        /// </summary>
        private static string NewName()
        {
            return "图纸" + Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Counts a drawing's rows in the device table that DeviceTableDAL maps to the given device
        /// type.
        /// </summary>
        private static long Devices(string deviceType, string visioId)
        {
            return Convert.ToInt64(DrawingHelpers.Scalar("SELECT COUNT(*) FROM {0} WHERE VisioID='{1}'", DrawingHelpers.Table(deviceType), visioId));
        }

        [Fact]
        public void ATemplateItemOpensANewDrawingWithTheTemplatesStencilsAndTheirMenu()
        {
            DrawingHelpers.OnMainWindow(main =>
            {
                FrmImageManage frm = new FrmImageManage();
                // Loading the manager builds the template menu read next; any prompt during load
                // is answered Yes.
                UiTest.Modal(() => UiTest.Call(frm, "FrmImageManage_Load"), answer: DialogResult.Yes);
                ToolStripItem item = UiTest.Field<ToolStripMenuItem>(frm, "tsti_New").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "配网标准模板");
                // The current drawing id is captured so the click can be shown to replace it with
                // a new drawing.
                string before = Portal.gc.gVisioImage.VisioID;
                UiTest.Modal(item.PerformClick, answer: DialogResult.Yes);
                VisioImage image = Portal.gc.gVisioImage;
                Assert.NotEqual(before, image.VisioID);
                Assert.Equal(VisioStatus.New, image.VisioStatus);
                Assert.Equal("配网标准模板", image.Template.TemplateName);
                // The template used is the one flagged as default in the database.
                Assert.True(bll.GetAllTemplates().Single(t => t.TemplateID == DrawingHelpers.Template).IsDefault);
                // The page-name shape is found by its User.Type cell and still shows the
                // template's own text.
                Assert.Equal("图纸名称", main.VisDocument.Pages[1].Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == "PageName").Text);

                Microsoft.Office.Interop.Visio.Application app = main.VisApplication;
                string lines = new StencilBLL().GetFileNameByGroupName(image.Stencils, "线路杆塔");
                // The order of masters in the line stencil is checked as well as their names.
                Assert.Equal(new[] { "杆塔", "导线" }, app.Documents[lines].Masters.Cast<Master>().Select(m => m.Name));
                foreach (string type in new[] { "变压器", "开关" })
                {
                    // Each device master's Prop.Type equals its master name, and each type maps to
                    // a device table.
                    Assert.Equal(type, VisioUtility.GetShapeCellValue(app.Documents["配网设备.vss"].Masters[type].Shapes[1], "Prop.Type"));
                    Assert.NotEqual("", DrawingHelpers.Table(type));
                }

                // the stencil menu closes and opens a stencil by its file name
                ToolStripItem stencil = UiTest.Field<ToolStripMenuItem>(main, "tsmStencils").DropDownItems.Cast<ToolStripItem>().Single(i => "配网设备.vss".Equals(i.Tag));
                stencil.PerformClick();
                Assert.False(VisioUtility.IsStencilOpened(app, "配网设备.vss"));
                stencil.PerformClick();
                Assert.True(VisioUtility.IsStencilOpened(app, "配网设备.vss"));
            });
        }

        [Fact]
        public void ANewDrawingIsSavedUnderTheNameAndStationChosenWithItsDevices()
        {
            string stationId = DrawingHelpers.NewStation(), name = NewName();
            // preselected records the station the new-drawing dialog shows before anything is
            // changed, and tries counts how often the dialog opens.
            object preselected = null;
            int tries = 0;
            Action<Form> newImage = dialog =>
            {
                FrmNewImage frm = (FrmNewImage)dialog;
                preselected = frm.cmbSubstation.SelectedValue;
                // Only the first opening tries an empty name; the duplicate-name save at the end
                // reuses this callback and goes straight to the real name.
                if (tries++ == 0)
                {
                    frm.txtVisioName.Text = "";
                    UiTest.Field<Button>(frm, "btnSave").PerformClick();   // refused: the dialog stays open
                }
                frm.txtVisioName.Text = name;
                UiTest.Field<Button>(frm, "btnSave").PerformClick();
            };
            DrawingHelpers.OnMainWindow(main =>
            {
                main.CreateNewDocument(DrawingHelpers.Template);
                // Set after CreateNewDocument and before saving, so the save dialog opens with
                // this station chosen, as preselected shows.
                Portal.gc.gStationId = stationId;
                Shape transformer = DrawingHelpers.Drop(main.VisDocument, "配网设备.vss", "变压器", 2, "Name", "1#主变");
                DrawingHelpers.Drop(main.VisDocument, "线路杆塔.vss", "导线", 4, "Length", "120");
                // Two messages, in order: the empty-name refusal, then success after the retry.
                Assert.Equal(new[] { "请输入图名！", "保存画面成功！" }, UiTest.Modal(() => main.SaveVisioImage(), newImage, DialogResult.Yes));

                VisioImage image = Portal.gc.gVisioImage;
                Assert.Equal(stationId, preselected);
                // After the first save the drawing counts as open, not new, and the next save
                // below needs no name dialog.
                Assert.Equal(VisioStatus.Open, image.VisioStatus);
                VisioImageInfo saved = bll.SelectVisioById(image.VisioID);
                Assert.Equal(name, saved.VisioName);
                Assert.Equal(stationId, saved.StationID);
                // The new drawing appears under its station in the main window's manager tree.
                Assert.NotNull(UiTest.Field<TreeView>(UiTest.Field<FrmImageManage>(main, "frmImageManage"), "tv_Main").Nodes[stationId].Nodes[image.VisioID]);
                // The transformer's row id in its device table is the shape's Prop.EquipGuid,
                // which links shape and row.
                Assert.Equal(VisioUtility.GetShapeCellValue(transformer, "Prop.EquipGuid"),
                    DrawingHelpers.Scalar("SELECT ID FROM {0} WHERE VisioID='{1}' AND Name='1#主变'", DrawingHelpers.Table("变压器"), image.VisioID));
                Assert.Equal("120", DrawingHelpers.Scalar("SELECT Length FROM {0} WHERE VisioID='{1}'", DrawingHelpers.Table("导线"), image.VisioID));

                // saved again: the drawing's device rows are replaced
                transformer.Delete();
                UiTest.Modal(() => Assert.True(main.SaveVisioImage()), answer: DialogResult.Yes);
                // The line count stays at 1 rather than 2, so its row was rewritten, not appended.
                Assert.Equal(0, Devices("变压器", image.VisioID));
                Assert.Equal(1, Devices("导线", image.VisioID));

                // a new drawing under a published name is not saved
                new VisioImageDAL().ReleaseImage(image.VisioID, null);
                main.CreateNewDocument(DrawingHelpers.Template);
                // tries is past zero now, so the callback sets the published name at once, and
                // saving returns false.
                UiTest.Modal(() => Assert.False(main.SaveVisioImage()), newImage, DialogResult.Yes);
                // Only the first drawing holds the name, so nothing was written.
                Assert.Equal(1L, Convert.ToInt64(DrawingHelpers.Scalar("SELECT COUNT(*) FROM VisioImageInfo WHERE VisioName='{0}'", name)));
            });
        }

        [Fact]
        public void ADrawingOpensLockedForTheUserOrReadOnlyWhenAnotherHoldsIt()
        {
            string stationId = DrawingHelpers.NewStation();
            Document doc;
            VisioImage image = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            // doc is overwritten here; only the ids of the two saved drawings are used later.
            VisioImage other = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            DrawingHelpers.OnMainWindow(main =>
            {
                // Opening a drawing nobody holds shows no message.
                Assert.Empty(UiTest.Modal(() => UiTest.Call(DrawingHelpers.Manager(stationId, image.VisioID), "OpenImage_Click"), answer: DialogResult.Yes));
                Assert.Equal(image.VisioID, Portal.gc.gVisioImage.VisioID);
                // Opening locks the drawing for the signed-in admin.
                Assert.Equal("admin", bll.GetLockedPerson(image.VisioID));
                // The shape keeps the Name property set before saving, so the saved drawing was
                // loaded.
                Assert.Equal("1#主变", VisioUtility.GetShapeProperty(main.VisDocument.Pages[1].Shapes["变压器"], "Name"));
                Assert.True(VisioUtility.IsStencilOpened(main.VisApplication, "线路杆塔.vss"));

                bll.LockImage(other.VisioID, "zhangsan");
                // Marking the open document saved stops a save prompt when the next drawing
                // replaces it.
                main.VisDocument.Saved = true;
                Assert.Equal(new[] { "该图纸已被zhangsan锁定，只能查看。" }, UiTest.Modal(() => UiTest.Call(DrawingHelpers.Manager(stationId, other.VisioID), "OpenImage_Click"), answer: DialogResult.Yes));
                // A drawing held by another user opens read-only: gIsLocked is set, admin's lock
                // on the previous drawing is released and the other user's lock stays.
                Assert.True(Portal.gc.gIsLocked);
                Assert.Equal(other.VisioID, Portal.gc.gVisioImage.VisioID);
                Assert.Equal("", bll.GetLockedPerson(image.VisioID));
                Assert.Equal("zhangsan", bll.GetLockedPerson(other.VisioID));
            });
        }

        [Fact]
        public void ADrawingIsRenamedWithItsDevicesAndAnEmptyOrPublishedNameIsRefused()
        {
            // shown captures the name prefilled in the rename dialog.
            string stationId = DrawingHelpers.NewStation(), published = NewName(), name = NewName(), shown = null;
            Document doc;
            VisioImage image = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            new VisioImageDAL().ReleaseImage(DrawingHelpers.SavedDrawing(stationId, published, out doc).VisioID, null);
            FrmImageManage frm = DrawingHelpers.Manager(stationId, image.VisioID);
            List<string> boxes = UiTest.Modal(() => UiTest.Call(frm, "RenameVisio_Click"), dialog =>
            {
                FrmReNameVisioName rename = (FrmReNameVisioName)dialog;
                shown = rename.txtNewVisioName.Text;
                // A single space counts as an empty name.
                rename.txtNewVisioName.Text = " ";
                UiTest.Field<Button>(rename, "btnOK").PerformClick();   // refused: the dialog stays open
                rename.txtNewVisioName.Text = name;
                UiTest.Field<Button>(rename, "btnOK").PerformClick();
            }, DialogResult.Yes);
            Assert.Equal(image.VisioName, shown);
            Assert.Equal(new[] { "请输入新的图纸名称！", "重命名成功。" }, boxes);
            Assert.Equal(name, bll.SelectVisioById(image.VisioID).VisioName);
            // Renaming also rewrites VisioName in the drawing's device rows, here the line table.
            Assert.Equal(name, DrawingHelpers.Scalar("SELECT VisioName FROM {0} WHERE VisioID='{1}'", DrawingHelpers.Table("导线"), image.VisioID));
            // The tree node text follows too, without the manager being reloaded.
            Assert.Equal(name, UiTest.Field<TreeView>(frm, "tv_Main").Nodes[stationId].Nodes[image.VisioID].Text);

            frm = DrawingHelpers.Manager(stationId, image.VisioID);
            // A name already used by a published drawing is refused with a single message.
            Assert.Equal(new[] { "图档名称已经存在！" }, UiTest.Modal(() => UiTest.Call(frm, "RenameVisio_Click"), dialog =>
            {
                ((FrmReNameVisioName)dialog).txtNewVisioName.Text = published;
                UiTest.Field<Button>(dialog, "btnOK").PerformClick();
            }, DialogResult.Yes));
        }

        [Fact]
        public void ADrawingIsMovedToTheStationChosen()
        {
            string from = DrawingHelpers.NewStation(), to = DrawingHelpers.NewStation();
            Document doc;
            VisioImage image = DrawingHelpers.SavedDrawing(from, NewName(), out doc);
            FrmImageManage frm = DrawingHelpers.Manager(from, image.VisioID);
            // btnPositionSymbol confirms the move to the station chosen in the combo box.
            Assert.Equal(new[] { "图纸换站成功。" }, UiTest.Modal(() => UiTest.Call(frm, "MoveToSubstation_Click"), dialog =>
            {
                ((FrmMoveToSubstation)dialog).cmbNewSubstation.SelectedValue = to;
                UiTest.Field<Button>(dialog, "btnPositionSymbol").PerformClick();
            }, DialogResult.Yes));
            Assert.Equal(to, bll.SelectVisioById(image.VisioID).StationID);
            TreeNode station = UiTest.Field<TreeView>(frm, "tv_Main").Nodes[to];
            // The drawing node now sits under the target station's node, and each node is tagged
            // with its node type.
            Assert.Equal(NodeType.SUBSTATION, station.Tag.ToString());
            Assert.Equal(NodeType.VISIO, station.Nodes[image.VisioID].Tag.ToString());
        }

        [Fact]
        public void ADrawingIsDeletedWithItsDevices()
        {
            string stationId = DrawingHelpers.NewStation();
            Document doc;
            VisioImage image = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            FrmImageManage frm = DrawingHelpers.Manager(stationId, image.VisioID);
            // A confirmation is answered Yes before the success message.
            Assert.Equal(new[] { "您确定要删除选定的图纸么？", "操作成功" }, UiTest.Modal(() => UiTest.Call(frm, "Delete_Click"), answer: DialogResult.Yes));
            Assert.Null(bll.SelectVisioById(image.VisioID));
            // The drawing's line row is deleted with it.
            Assert.Equal(0, Devices("导线", image.VisioID));
            // The station node stays, with no drawings under it.
            Assert.Empty(UiTest.Field<TreeView>(frm, "tv_Main").Nodes[stationId].Nodes);
        }

        [Fact]
        public void AStationIsDeletedWithItsDrawings()
        {
            string stationId = DrawingHelpers.NewStation();
            Document doc;
            VisioImage first = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            VisioImage second = DrawingHelpers.SavedDrawing(stationId, NewName(), out doc);
            // Selecting the station node, not a drawing, makes Delete remove the station.
            FrmImageManage frm = DrawingHelpers.Manager(stationId);
            DrawingHelpers.OnMainWindow(main => Assert.Equal("操作成功", UiTest.Modal(() => UiTest.Call(frm, "Delete_Click"), answer: DialogResult.Yes).Last()));   // the main window's station pane is listed again
            Assert.False(new SubStationDAL().ExistByID(stationId));
            // Both drawings of the station are deleted with it.
            Assert.Null(bll.SelectVisioById(first.VisioID));
            Assert.Null(bll.SelectVisioById(second.VisioID));
            Assert.False(UiTest.Field<TreeView>(frm, "tv_Main").Nodes.ContainsKey(stationId));
        }

        [Fact]
        public void ANewStationIsCreatedAndAnEmptyOrDuplicateNameIsRefused()
        {
            string stationId = DrawingHelpers.NewStation();
            string existing = new SubstationBLL().GetAllSubstations().Single(s => s.StationID == stationId).StationName;
            FrmNewSubstation frm = new FrmNewSubstation();
            // With an empty name the handler shows a prompt and leaves DialogResult at None, which
            // keeps a modal dialog open.
            Assert.Equal(new[] { "请输入变电站名称." }, UiTest.Modal(() => UiTest.Call(frm, "reOk_Click"), answer: DialogResult.Yes));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtSubstation.Text = existing;
            // An existing station name is refused the same way.
            Assert.Equal(new[] { "该变电站名称已存在." }, UiTest.Modal(() => UiTest.Call(frm, "reOk_Click"), answer: DialogResult.Yes));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtSubstation.Text = existing + "新";
            // A new name passes with no message and sets DialogResult to OK.
            Assert.Empty(UiTest.Modal(() => UiTest.Call(frm, "reOk_Click"), answer: DialogResult.Yes));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            // CreateSubstation creates the station named in the dialog
            Assert.True(new SubstationBLL().CreateSubstation(frm.txtSubstation.Text));
            Assert.True(new SubstationBLL().IsExistSubstation(existing + "新"));
        }

        [Fact]
        public void SelectByTypeSelectsTheShapesOfTheMastersChosen()
        {
            DrawingHelpers.OnMainWindow(main =>
            {
                main.CreateNewDocument(DrawingHelpers.Template);
                Shape transformer = DrawingHelpers.Drop(main.VisDocument, "配网设备.vss", "变压器", 2, "Name", "1#主变");
                DrawingHelpers.Drop(main.VisDocument, "配网设备.vss", "开关", 4, "Name", "K1");

                FrmSelectType frm = new FrmSelectType();
                frm.Show();
                ComboBox groups = UiTest.Field<ComboBox>(frm, "cbGroups");
                ListView all = UiTest.Field<ListView>(frm, "lstAll"), used = UiTest.Field<ListView>(frm, "lstUsed");
                groups.SelectedItem = "配网设备";
                // Choosing the group lists its two masters.
                Assert.Equal(new[] { "变压器", "开关" }, all.Items.Cast<ListViewItem>().Select(i => i.Text));
                used.Items.Add("变压器乙");   // a master whose name begins with another's, chosen already
                // Both masters are selected so one click adds them together.
                all.Items[0].Selected = all.Items[1].Selected = true;
                UiTest.Field<Button>(frm, "btnAdd").PerformClick(); // 增加
                // Added masters are appended after those already chosen, and 变压器乙 does not stop
                // 变压器 from being added.
                Assert.Equal(new[] { "变压器乙", "变压器", "开关" }, used.Items.Cast<ListViewItem>().Select(i => i.Text));
                used.Items.RemoveAt(0);
                // With the first entry removed the list is 变压器, 开关, so index 1 selects 开关 and
                // Remove leaves only 变压器.
                used.Items[1].Selected = true;
                UiTest.Field<Button>(frm, "btnRemove").PerformClick(); // 移除
                Assert.Equal(new[] { "变压器" }, used.Items.Cast<ListViewItem>().Select(i => i.Text));

                UiTest.Modal(() => UiTest.Call(frm, "btnOK_Click"), answer: DialogResult.Yes);
                // OK selects in the active window only the shapes of the chosen masters: the
                // transformer, not the switch.
                Assert.Equal(new[] { transformer.Name }, main.VisApplication.ActiveWindow.Selection.Cast<Shape>().Select(s => s.Name));
                frm.Close();
            });
        }
    }
}
