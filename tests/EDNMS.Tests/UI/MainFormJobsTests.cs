/*
 * Drives a signed-in MainForm through its private menu, toolbar and context-menu handlers, and
 * checks what each handler leaves in the Visio drawing, in Portal.gc's fields, in the database or
 * on disk. The constructor replaces Portal.gc with a fresh GlobalControl whose paths point into a
 * temporary folder, signs in the admin and shows the form; Dispose disposes the form, deletes the
 * folder and puts the earlier Portal.gc back. The dialogs and message boxes that the handlers
 * raise are answered through UiTest's Modal, Call and Field, and the private helpers at the end
 * build connected shapes and answer the time and save-file dialogs. Several tests remove the
 * database rows they add in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.EDNMS.VOL;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;
using static EDNMS.Tests.UiTest;
using Application = System.Windows.Forms.Application;

namespace EDNMS.Tests
{
    /// <summary>The jobs as the main window's handlers and menus run them on a signed-in MainForm.</summary>
    [Collection("DeviceTables")]   // uses Portal.gc and the program's windows: runs apart from the parallel tests
    public class MainFormJobsTests : IDisposable
    {
        /// <summary>
        /// Binding flags for the reflection in SaveAs, reaching both private and public instance
        /// members of the dialog types.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Values that Device writes into EquipTypeCode: Switch goes on the rectangles and Bus on
        /// the lines of the power-cut chain.
        /// </summary>
        private const string Switch = "{08383A28-5B2A-40fb-9FA4-6DD3DF23D152}", Bus = "{F93068F8-456F-484b-96E4-FC2556A20691}";
        /// <summary>
        /// Portal.gc as it was before this test, put back by Dispose.
        /// </summary>
        private readonly GlobalControl previous = Portal.gc;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own uniquely named
        /// temporary folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "EDNMS-" + Guid.NewGuid().ToString("N"));
        private readonly MainForm form;

        /// <summary>The admin signed in, a working folder of the test's own, the main window shown with its new drawing.</summary>
        public MainFormJobsTests()
        {
            // The stencil, template and temporary paths all lie under root, so files placed at
            // them go when Dispose deletes root recursively.
            Portal.gc = new GlobalControl();
            Portal.gc.gUserTempRootPath = root;
            Portal.gc.gStencileFileBasePath = Path.Combine(root, "Stencils");
            Portal.gc.gVisioTemplateFilePath = Path.Combine(root, "Drawing.vsd");
            // Creating the Stencils folder also creates root, its parent.
            Directory.CreateDirectory(Portal.gc.gStencileFileBasePath);
            Portal.gc.SignIn(new LoginBLL().Login("admin", "admin"));
            form = new MainForm();
            Portal.gc.MainDialog = form;
            form.Show();
            // Runs the messages queued by Show, so the window has finished showing before the test
            // drives it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Some tests may already have disposed the form, so it is disposed here only when it
            // is still alive.
            if (!form.IsDisposed) form.Dispose();
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Portal.gc = previous;
        }

        /// <summary>
        /// Visio page collections are indexed from 1, so this is the drawing's first page.
        /// </summary>
        private Page Page1 { get { return form.VisDocument.Pages[1]; } }

        [Fact]
        public void ApproveModeShowsTheApprovePageWhereTheSignMarkIsSetAndLeavingItShowsTheFirstPage()
        {
            Page approve = VisioUtility.GetPage(form.VisDocument, "审核");   // the default template's approve page
            // With the approve page's shape deleted, entering approve mode is refused with one
            // message; a rectangle is then drawn so that the next call succeeds.
            approve.Shapes[1].Delete();
            Assert.Equal(new[] { "【审核】中不存在图形，请在【修改】中修改图形内容！" }, Modal(() => Call(form, "归档与文档保存ToolStripMenuItem_Click")));
            approve.DrawRectangle(1, 1, 2, 2);

            // The same handler toggles the mode: this call enters it, shows the approve page and
            // relabels tsmEnterApprove, and the call further down leaves it.
            Call(form, "归档与文档保存ToolStripMenuItem_Click");
            Assert.Same(approve, form.VisWindow.Page);
            Assert.Equal("退出审核", Field<ToolStripItem>(form, "tsmEnterApprove").Text);
            // In approve mode the mark handler places a shape whose User.Type reads QSY on the
            // 签审标识 page, and the cancel handler then removes every shape from that page.
            Assert.Equal(new[] { "设置【签审标识】完成" }, Modal(() => Call(form, "审核ToolStripMenuItem_Click")));
            Page marks = VisioUtility.GetPage(form.VisDocument, "签审标识");
            Assert.Equal("QSY", VisioUtility.GetShapeCellValue(marks.Shapes[1], "User.Type"));
            Assert.Equal(new[] { "取消【签审标识】完成" }, Modal(() => Call(form, "取消审核与文档保存ToolStripMenuItem_Click")));
            Assert.Equal(0, marks.Shapes.Count);

            // Leaving the mode returns the window to the first page and restores the label; on
            // that page the mark handler is refused.
            Call(form, "归档与文档保存ToolStripMenuItem_Click");
            Assert.Same(Page1, form.VisWindow.Page);
            Assert.Equal("进入审核", Field<ToolStripItem>(form, "tsmEnterApprove").Text);
            Assert.Equal(new[] { "当前页面不能执行此操作！" }, Modal(() => Call(form, "审核ToolStripMenuItem_Click")));

            // The approve-page item enters the same mode directly, giving the same page and label.
            Call(form, "审核页ToolStripMenuItem_Click");
            Assert.Same(approve, form.VisWindow.Page);
            Assert.Equal("退出审核", Field<ToolStripItem>(form, "tsmEnterApprove").Text);
        }

        [Fact]
        public void APowerCutFromTheMenuAsksTheTimeFindsTheEquipmentBelowTheBreakPointIsRestoredAndReported()
        {
            // Five devices chained m1, k1, m2, k2, m3, with m1 marked as the source by its
            // IsPowerSource of 1; the Glue calls join each bus end to the neighbouring switch.
            Shape m1 = Device(Page1, Bus, true, "1"), k1 = Device(Page1, Switch, false), m2 = Device(Page1, Bus, true), k2 = Device(Page1, Switch, false), m3 = Device(Page1, Bus, true);
            Glue(m1, "EndX", k1);
            Glue(m2, "BeginX", k1);
            Glue(m2, "EndX", k2);
            Glue(m3, "BeginX", k2);
            PowerCutBLL bll = new PowerCutBLL();
            // tsbPowerCut's text changes after each stage and returns to its first label once the
            // report is done.
            ToolStripItem button = Field<ToolStripItem>(form, "tsbPowerCut");
            DateTime cut = new DateTime(2024, 5, 1, 8, 0, 0), restore = new DateTime(2024, 5, 1, 10, 30, 0);
            try
            {
                // Btn_Switch refuses with one message while no shape is selected.
                Assert.Equal(new[] { "请先选中有效线路。" }, Modal(() => Call(form, "Btn_Switch")));
                // k2 is the switch between m2 and m3, so m3 alone lies below the break point.
                form.VisWindow.Select(k2, (short)VisSelectArgs.visSelect);

                // Btn_Switch steps through three stages, each read back from the page cell
                // User.PowerCutState: the cut sets it to 1 and stores the entered time, the
                // restore sets it to 2 and stores its time, and the report sets it back to 0.
                Modal(() => Call(form, "Btn_Switch"), f => Time(f, cut));
                Cell state = Page1.PageSheet.get_CellsU("User.PowerCutState");
                Assert.Equal(1.0, state.ResultIU);
                Assert.Equal(cut, Portal.gc.gStartPowerCutTime);
                // Only m3's EquipGuid is expected among the affected equipment.
                Assert.Equal(new[] { Value(m3, "EquipGuid") }, bll.GetPowerCutAffectEquipment().Select(e => e.GUID));
                Assert.Equal("恢复送电", button.Text);

                Modal(() => Call(form, "Btn_Switch"), f => Time(f, restore, "请输入送电时间："));
                Assert.Equal(2.0, state.ResultIU);
                Assert.Equal(restore, Portal.gc.gEndPowerCutTime);
                Assert.Equal("停电报告", button.Text);

                string[] reported = null;
                // The report stage opens a form whose lvEquipment list holds the affected
                // equipment, with the EquipGuid in sub-item 3; after it closes, the affected list
                // is empty.
                Modal(() => Call(form, "Btn_Switch"), f =>
                {
                    reported = Field<ListView>(f, "lvEquipment").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
                    f.Close();
                });
                Assert.Equal(new[] { Value(m3, "EquipGuid") }, reported);
                Assert.Equal(0.0, state.ResultIU);
                Assert.Empty(bll.GetPowerCutAffectEquipment());
                Assert.Equal("停电", button.Text);

                // a plan drawing (page cell User.PowerPlanType, 0: no times): the action menu's plan step cuts below the shape
                Page1.PageSheet.AddNamedRow((short)VisSectionIndices.visSectionUser, "PowerPlanType", 0);
                // AddNamedRow only creates the cell, and this line gives it its value.
                Page1.PageSheet.get_CellsU("User.PowerPlanType").FormulaU = "0";
                // Clearing the selection first leaves k1 as the only selected shape, so the plan
                // step acts on it.
                form.VisWindow.DeselectAll();
                form.VisWindow.Select(k1, (short)VisSelectArgs.visSelect);
                // The plan step on such a drawing shows no message box, and m2, which lies below
                // k1, is then among the affected equipment.
                Assert.Empty(Modal(() => ActionMenu("计划步骤")));
                Assert.Contains(Value(m2, "EquipGuid"), bll.GetPowerCutAffectEquipment().Select(e => e.GUID));
            }
            finally
            {
                // Runs whether or not an assertion failed, clearing the plan data left by the cut.
                bll.ClearPowerCutPlanData();
            }
        }

        [Fact]
        public void ALineSelectedInBlackLineSearchIsSummarisedAndItsLineLossOpensFromTheMenu()
        {
            // Eight hex characters of a new Guid make the line and transformer models unique to
            // this run, so the saved parameters can be found and deleted by name.
            string model = Guid.NewGuid().ToString("N").Substring(0, 8);
            LineLossParameterBLL parameters = new LineLossParameterBLL();
            parameters.SaveLine("LGJ-" + model, 0.45m);
            parameters.SaveTransformer("S11-" + model, 0.2m, 1.5m);
            // the default template's line-loss masters: the feeder's breaker, a 2 km line of the model, a 400 kVA transformer
            Shape breaker = DrawingHelpers.Drop(form.VisDocument, "线损设备.vss", "出线开关", 1, "Name", "1");
            Shape line = DrawingHelpers.Drop(form.VisDocument, "线损设备.vss", "线损导线", 3, "Name", "1");
            Shape former = DrawingHelpers.Drop(form.VisDocument, "线损设备.vss", "配电变压器", 5, "Name", "1");
            // The line gets the new line model and a length, and the transformer gets the new
            // transformer model and a capacity, so the summary below can show each model.
            VisioUtility.SetShapeProperty(line, "Spec", "LGJ-" + model);
            VisioUtility.SetShapeProperty(line, "Length", "2");
            Assert.Equal("长度(km)", VisioUtility.GetShapeCellValue(line, "Prop.Length.Prompt"));   // the unit LineLossDAL computes in
            VisioUtility.SetShapeProperty(former, "Spec", "S11-" + model);
            VisioUtility.SetShapeProperty(former, "Capacity", "400");
            // The line's begin is glued to the breaker and its end to the transformer, joining the
            // three in one chain.
            Glue(line, "BeginX", breaker);
            Glue(line, "EndX", former);
            try
            {
                // Turns on black-line search from its menu item; selecting shapes afterwards is
                // what opens the summary form, so the selection runs inside Modal.
                Field<ToolStripItem>(form, "黑线ToolStripMenuItem").PerformClick();
                string[] summary = null;
                Modal(() =>
                {
                    foreach (Shape shape in new[] { breaker, line, former }) form.VisWindow.Select(shape, (short)VisSelectArgs.visSelect);
                    Application.DoEvents();
                }, f =>
                {
                    // Each lvwType row gives a type and its model; the breaker has no model, so
                    // its entry ends in a space.
                    summary = Field<ListView>(f, "lvwType").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
                    f.Close();
                });
                // The rows are sorted before comparing, so the order in which the form lists them
                // does not matter.
                Assert.Equal(new[] { "出线开关 ", "线损导线 LGJ-" + model, "配电变压器 S11-" + model }, summary.OrderBy(t => t));

                // LineLossManage_Click shows no message box and leaves exactly one
                // FrmLineLossOption open, whose lists start with the two saved models; the using
                // block disposes it.
                Assert.Empty(Modal(() => Call(form, "LineLossManage_Click")));
                using (FrmLineLossOption option = Application.OpenForms.OfType<FrmLineLossOption>().Single())
                {
                    Assert.Equal("LGJ-" + model, Field<ListView>(option, "lvLine").Items[0].Text);
                    Assert.Equal("S11-" + model, Field<ListView>(option, "lvTransformer").Items[0].Text);
                }
            }
            finally
            {
                // Search results and the connection model are kept per login IP and are cleared
                // for this user's IP; the two saved parameters are then deleted.
                new SearchResultDAL().ClearSearchResult(Portal.gc.gLoginUser.LoginIP);
                new LineLossDAL(Portal.gc.gLoginUser.LoginIP).ClearConnectionModel();
                parameters.DeleteLine("LGJ-" + model);
                parameters.DeleteTransformer("S11-" + model);
            }
        }

        [Fact]
        public void TheShapeActionMenuSetsTheStatusListsThePlanStepsAndOpensTheSameTowerAndPowerUserForms()
        {
            // The current drawing's VisioID ties the inserted rows to it; g1 is the drawn tower's
            // EquipGuid, and g2 belongs to a second tower, N2, that exists only in Template3.
            string visio = Portal.gc.gVisioImage.VisioID, g1 = Guid.NewGuid().ToString(), g2 = Guid.NewGuid().ToString();
            Shape tower = Props(Page1.DrawRectangle(1, 1, 2, 2), "Type", "杆塔", "EquipGuid", g1, "DeviceName", "1#杆", "TowerName", "N1");
            UiTest.Exec("INSERT INTO VisioImageInfo(VisioID, VisioName) VALUES ('{0}','同杆图')", visio);
            UiTest.Exec("INSERT INTO Template3(ID, VisioID, VisioName, Type, EquipGuid, TowerName) VALUES (UUID(),'{0}','同杆图','杆塔','{1}','N1'),(UUID(),'{0}','同杆图','杆塔','{2}','N2')", visio, g1, g2);
            try
            {
                form.VisWindow.Select(tower, (short)VisSelectArgs.visSelect);
                // The status action writes 7 into the selected shape's User.Status cell.
                ActionMenu("图元状态");
                Assert.Equal("7", VisioUtility.GetShapeCellValue(tower, "User.Status"));

                // A plan step is put straight into gSwithOperation, and the operation list then
                // shows it in a single message naming its shape.
                Portal.gc.gSwithOperation.Add(new PowerPlanStepInfo { ShapeName = "1#开关", OperationType = "分" });
                Assert.Contains("1#开关", Assert.Single(Modal(() => ActionMenu("操作列表"))));

                string[] others = null;
                // Column 1 of the same-tower form's lvOther lists this drawing's Template3 towers
                // apart from N1, the selected shape's own tower.
                Modal(() => ActionMenu("同杆塔..."), f =>
                {
                    others = UiTest.Column(Field<ListView>(f, "lvOther"), 1);
                    f.Close();
                });
                Assert.Equal(new[] { "N2" }, others);

                string device = null;
                // The power-user form receives the selected shape's DeviceName.
                Modal(() => ActionMenu("用电用户..."), f =>
                {
                    device = ((FrmPowerUser)f).DeviceName;
                    f.Close();
                });
                Assert.Equal("1#杆", device);
            }
            finally
            {
                UiTest.Exec("DELETE FROM Template3 WHERE VisioID='{0}'", visio);
                UiTest.Exec("DELETE FROM VisioImageInfo WHERE VisioID='{0}'", visio);
            }
        }

        [Fact]
        public void AShapesChangeLandsInTheOperationLogAndItsTextBecomesItsName()
        {
            // The log entry is looked up under type 开关 and this Guid, which the shape carries both
            // as EquipGuid and as ShapeID.
            string guid = Guid.NewGuid().ToString();
            Shape shape = Props(Page1.DrawRectangle(1, 1, 2, 2), "Type", "开关", "EquipGuid", guid, "Name", "", "SwitchStatus", "1",
                "DeviceName", "1#开关", "ShapeID", guid, "ExtensionProperty", "检修");
            // A fresh log, so the only entry read below comes from this test's change.
            Portal.gc.gOperationLog = new ShapeLogBLL();

            // Changing a cell's formula is enough to mark the shape dirty; the entry's ShapeID is
            // Visio's numeric shape ID as text, not the ShapeID property.
            shape.get_CellsU("Prop.SwitchStatus").FormulaU = "\"0\"";
            ShapeLogInfo log = Portal.gc.gOperationLog.ShapeTypeCollection["开关"].ShapeColloction[guid];
            Assert.Equal(ShapeStatus.DirtyShape, log.ShapeStatus);
            Assert.Equal(shape.ID.ToString(), log.ShapeID);

            // Setting the shape's text copies it into Prop.Name.
            shape.Text = "2#开关";
            Assert.Equal("2#开关", Value(shape, "Name"));

            // the shape action menu's operation log keeps the shape's extension value
            Portal.gc.gOperationLog = new ShapeLogBLL();
            // The log is replaced once more, so the entry read next is the one the menu writes,
            // holding ExtensionProperty as Value and DeviceName as ShapeName.
            form.VisWindow.Select(shape, (short)VisSelectArgs.visSelect);
            ActionMenu("记录操作日志");
            log = Portal.gc.gOperationLog.ShapeTypeCollection["开关"].ShapeColloction[guid];
            Assert.Equal("检修", log.Value);
            Assert.Equal("1#开关", log.ShapeName);
        }

        [Fact]
        public void SavingWritesTheNewChangedAndDeletedShapesToTheEmendLog()
        {
            // A new station is made current before the first save.
            Portal.gc.gStationId = DrawingHelpers.NewStation();
            string name = "日志图" + Guid.NewGuid().ToString("N");
            DrawingHelpers.Drop(form.VisDocument, "配网设备.vss", "开关", 2, "Name", "K1");
            DrawingHelpers.Drop(form.VisDocument, "线路杆塔.vss", "杆塔", 4, "Name", "T1");
            // The first save asks for a name through FrmNewImage; its message boxes are answered
            // Yes, and the success message must be among them.
            Assert.Contains("保存画面成功！", Modal(() => form.SaveVisioImage(), f =>
            {
                ((FrmNewImage)f).txtVisioName.Text = name;
                Field<Button>(f, "btnSave").PerformClick();
            }, DialogResult.Yes));
            // Both dropped shapes are logged in EmendLog as new.
            Assert.Equal(new[] { "新增", "新增" }, new[] { Emend("K1"), Emend("T1") });

            // opened again: one shape changed, the other deleted
            form.RefreshVisioMembers();
            // The shapes are read again from the refreshed drawing and picked out by their Name
            // property.
            Shape[] shapes = Page1.Shapes.Cast<Shape>().ToArray();
            VisioUtility.SetShapeProperty(shapes.Single(sh => Value(sh, "Name") == "K1"), "SwitchStatus", "0");
            shapes.Single(sh => Value(sh, "Name") == "T1").Delete();
            // The second save runs with no form callback, and the changed K1 and the deleted T1
            // are then logged as a change and a deletion.
            Assert.Contains("保存画面成功！", Modal(() => form.SaveVisioImage(), null, DialogResult.Yes));
            Assert.Equal(new[] { "修改", "删除" }, new[] { Emend("K1"), Emend("T1") });
        }

        private string Emend(string shapeName)
        {
            // Looks up a shape's EmendLog operation in the current drawing, by VisioID and shape
            // name.
            return (string)VisioImageDALTests.Scalar(string.Format("SELECT OperationType FROM EmendLog WHERE VisioID='{0}' AND ShapeName='{1}'",
                Portal.gc.gVisioImage.VisioID, shapeName));
        }

        [Fact]
        public void ADoubleClickedShapeOfTheBusCalculationIsLoggedAsNew()
        {
            // These rows are created empty for the double-click handler to fill; ShapeKey and
            // Editor are read back afterwards.
            Shape shape = Props(Page1.DrawRectangle(1, 1, 2, 2), "IsBusCalculate", "1", "Name", "1#母线", "Tag", "母线", "DeviceType", "",
                "ShapeKey", "", "Creator", "", "CreateTime", "", "Editor", "");
            // IsBusCalculate is rewritten as the number 1, replacing the quoted string that Props
            // wrote.
            shape.get_CellsU("Prop.IsBusCalculate").FormulaU = "1";
            form.VisWindow.Select(shape, (short)VisSelectArgs.visSelect);
            Call(form.CtrlDrawing, "OnDoubleClick", EventArgs.Empty);
            // A single entry is logged under the Tag value as a new shape named after Prop.Name;
            // its ShapeGuid matches the ShapeKey written into the shape, and Editor holds the
            // signed-in user's name.
            ShapeLogInfo log = Portal.gc.gOperationLog.ShapeTypeCollection["母线"].ShapeColloction.Values.Single();
            Assert.Equal(new[] { ShapeStatus.NewShape.ToString(), "1#母线", log.ShapeGuid, Portal.gc.gLoginUser.UserName },
                new[] { log.ShapeStatus.ToString(), log.ShapeName, Value(shape, "ShapeKey"), Value(shape, "Editor") });
        }

        [Fact]
        public void APlanDrawingsStepAsksItsTimeAndAShapeWithoutTowerIsRefusedTheSameTowerForm()
        {
            Shape k1 = DrawingHelpers.Drop(form.VisDocument, "配网设备.vss", "开关", 2, "Name", "K1");
            form.VisWindow.Select(k1, (short)VisSelectArgs.visSelect);
            // OnOpening is raised so that the items' enabled state is read as it stands once the
            // menu opens for the current selection.
            Call(form.CtrlDrawing.ContextMenuStrip, "OnOpening", new System.ComponentModel.CancelEventArgs());
            Assert.False(Field<ToolStripItem>(form, "计划步骤ToolStripMenuItem").Enabled);   // the default template's drawing is no plan
            // K1 has no tower set, so the same-tower item refuses with one message.
            Assert.Equal(new[] { "未设置杆塔信息！" }, Modal(() => ActionMenu("同杆塔...")));

            // a new drawing of the plan template (File > New): its steps ask their times and are listed
            ToolStripItem plan = Field<ToolStripMenuItem>(form, "tsmNew").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "停电计划模板");
            Modal(() => plan.PerformClick(), null, DialogResult.No);   // the changed drawing is not saved
            k1 = DrawingHelpers.Drop(form.VisDocument, "配网设备.vss", "开关", 2, "Name", "K1");
            form.VisWindow.Select(k1, (short)VisSelectArgs.visSelect);
            Call(form.CtrlDrawing.ContextMenuStrip, "OnOpening", new System.ComponentModel.CancelEventArgs());
            Assert.True(Field<ToolStripItem>(form, "计划步骤ToolStripMenuItem").Enabled);
            // Cleared so that the one step found afterwards is the one added here.
            Portal.gc.gSwithOperation.Clear();
            DateTime at = new DateTime(2024, 6, 1, 9, 15, 0);
            Modal(() => ActionMenu("计划步骤"), f => Time(f, at, "请输入操作时间："));
            PowerPlanStepInfo step = Portal.gc.gSwithOperation.Single();
            // The step takes the entered time; its name and its type both read as the master's
            // type, and its operation is 合.
            Assert.Equal(new object[] { at, "开关", "开关", "合" }, new object[] { step.OperationTime, step.ShapeName, step.ShapeType, step.OperationType });
            new PowerCutBLL().ClearPowerCutPlanData();
        }

        [Fact]
        public void TheExportHandlersWriteThePageAsATiffTheDrawingAsAPdfAndACopyOfTheDrawingFile()
        {
            // A labelled rectangle gives the exported page some content.
            Page1.DrawRectangle(1, 1, 3, 2).Text = "出线开关";
            string tif = Path.Combine(root, "page.tif"), pdf = Path.Combine(root, "drawing.pdf"), vsd = Path.Combine(root, "copy.vsd");

            // The TIFF is checked by its first three bytes only.
            Modal(() => Call(form, "ExportImage_Click"), f => SaveAs(f, tif));
            Assert.Equal(new byte[] { 0x49, 0x49, 0x2A }, File.ReadAllBytes(tif).Take(3).ToArray());

            string filter = null;
            // SaveAs returns the dialog's filter, which limits this export to PDF files.
            Modal(() => Call(form, "ExportFixedFormat_Click"), f => filter = SaveAs(f, pdf));
            Assert.Equal("pdf|*.pdf", filter);
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));

            // The copy handler's file must equal, byte for byte, the drawing file at
            // gVisioTemplateFilePath.
            Modal(() => Call(form, "InputLayerDataMenu_Click"), f => SaveAs(f, vsd));
            Assert.Equal(File.ReadAllBytes(Portal.gc.gVisioTemplateFilePath), File.ReadAllBytes(vsd));
        }

        [Fact]
        public void PrintOpensThePrintFormOnThePageTheWindowShowsAndPrintsItsFittedPageAsPageSetupLeftIt()
        {
            // A second page is shown so the test can see the print form take the window's page and
            // not the first page.
            Page second = form.VisDocument.Pages.Add();
            form.VisWindow.Page = second;
            Call(form, "Print_Click");
            FrmPrint print = Application.OpenForms.OfType<FrmPrint>().Single();
            Assert.Same(second, print.VisPage);
            second.DrawRectangle(1, 1, 3, 2);

            // the fitted page through the main window's PrintDocument, printed to a file as page setup left it
            PrintDocument document = form.PrintDocument;
            // Margins take left, right, top, bottom: 0 left and top, 30 hundredths of an inch
            // right and bottom; cancelling page setup leaves them unchanged.
            Assert.Equal(new Margins(0, 30, 0, 30), document.DefaultPageSettings.Margins);
            Modal(() => Call(form, "PageSetup_Click"), f => f.DialogResult = DialogResult.Cancel);
            Assert.Equal(new Margins(0, 30, 0, 30), document.DefaultPageSettings.Margins);
            string file = Path.Combine(root, "page.ps");
            // Printing to a file lets the output be checked without a printer.
            document.PrinterSettings.PrintToFile = true;
            document.PrinterSettings.PrintFileName = file;
            Field<RadioButton>(print, "rbtnFitPage").PerformClick();
            // btnPrint_Click is called with a null sender, and the file must begin with %!PS.
            Call(print, "btnPrint_Click", null, EventArgs.Empty);
            Assert.StartsWith("%!PS", File.ReadAllText(file));

            Field<Button>(print, "btnCancel").PerformClick();   // 取消 closes the modeless form
            Assert.True(print.IsDisposed);
        }

        [Fact]
        public void TheDesignPagesAreRefreshedWithTheDrawingAndSavedAsAssetsData()
        {
            // A new VisioID and name for the current drawing; the refresh handlers copy them into
            // the design pages' shapes.
            Portal.gc.gVisioImage.VisioID = Guid.NewGuid().ToString();
            Portal.gc.gVisioImage.VisioName = "设计图";
            // Mashframe and Wmonitor are the page names the design handlers act on, and the names
            // their T_AssetsData rows take as DataName.
            Page mash = form.VisDocument.Pages.Add(), monitor = form.VisDocument.Pages.Add();
            mash.Name = "Mashframe";
            monitor.Name = "Wmonitor";
            Shape frame = PrintHelpers.Box(mash, 0, "1#", "Image", "1", "ImageName", "", "ImageID", "");
            Shape signal = PrintHelpers.Box(monitor, 0, "遥信", "Monitor", "1", "PageID", "");
            try
            {
                // Each refresh shows one message box, answered Yes: editItem3 fills the frame's
                // ImageName and ImageID, and editItem4 fills the signal's PageID.
                Assert.Single(Modal(() => Field<ToolStripItem>(form, "editItem3").PerformClick(), null, DialogResult.Yes));
                Assert.Equal(new[] { "设计图", Portal.gc.gVisioImage.VisioID }, new[] { Value(frame, "ImageName"), Value(frame, "ImageID") });
                Assert.Single(Modal(() => Field<ToolStripItem>(form, "editItem4").PerformClick(), null, DialogResult.Yes));
                Assert.Equal(Portal.gc.gVisioImage.VisioID, Value(signal, "PageID"));

                // editItem1 and editItem2 each save one page and report it by page name; the
                // frame's ImageName is then read back from its row.
                Assert.Equal(new[] { "新增数据Mashframe完成！" }, Modal(() => Field<ToolStripItem>(form, "editItem1").PerformClick()));
                Assert.Equal(new[] { "覆盖数据Wmonitor完成！" }, Modal(() => Field<ToolStripItem>(form, "editItem2").PerformClick()));
                Assert.Equal("设计图", VisioImageDALTests.Scalar("SELECT PropValue FROM T_AssetsData WHERE DataName='Mashframe' AND PropName='ImageName'"));

                // a drawing locked by another user is only viewed: nothing to save
                Portal.gc.gIsLocked = true;
                Assert.Equal(new[] { "当前系统不存在设计资源未提交修改,无需保存当前设计资源!" }, Modal(() => Field<ToolStripItem>(form, "editItem1").PerformClick()));
            }
            finally
            {
                Portal.gc.gIsLocked = false;
                // Rows are removed by page name, whichever of the saves succeeded.
                Exec("DELETE FROM T_AssetsData WHERE DataName IN ('Mashframe','Wmonitor')");
            }
        }

        [Fact]
        public void ANewSubstationFromTheMenuIsListedInTheTreeAndTheSubstationPaneUntilItIsDeleted()
        {
            // A unique station name, so the node and the list item can be found by text and the
            // row deleted by name.
            string name = "站" + Guid.NewGuid().ToString("N").Substring(0, 8);
            FrmImageManage manager = Field<FrmImageManage>(form, "frmImageManage");
            TreeView tree = Field<TreeView>(manager, "tv_Main");
            ListView stations = Field<ListView>(Field<FrmSubstation>(form, "frmSubstation"), "lv_Substation");
            try
            {
                // The new-substation form is filled in and confirmed through reOk_Click; the
                // station then appears among the tree's top-level nodes and is selected for the
                // delete below.
                Modal(() => Call(form, "OnCreateSubstation"), f => { ((FrmNewSubstation)f).txtSubstation.Text = name; Call(f, "reOk_Click"); });
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
                Assert.Contains(name, stations.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.False(manager.IsHidden);

                // Deleting the selected node, confirmed with Yes, removes it from both the tree
                // and the substation pane.
                Modal(() => Call(manager, "Delete_Click"), answer: DialogResult.Yes);
                Assert.DoesNotContain(name, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.DoesNotContain(name, stations.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
            finally
            {
                // Deletes the row by name as well, in case the test failed before the delete
                // handler ran.
                DeviceTableDALTests.Exec("DELETE FROM cux_nms_substation WHERE StationName='" + name + "'");
            }
        }

        [Fact]
        public void AValueAddedInTheDropdownListFormReachesTheListsOfTheDrawingsShapes()
        {
            // A unique device type keeps this test's dropdown field and values apart from any
            // others.
            string deviceType = "配变" + Guid.NewGuid().ToString("N");
            new DropdownList().AddDropdownListField(deviceType, new List<StencilPropertyInfo> { new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar } });
            Shape shape = PropertyBLLTests.DeviceShape(form.VisDocument, deviceType);
            // The shape gets a list-typed 型号 property whose Format, the cell that holds a Visio
            // list's items, starts as 旧.
            new PropertyVOL().Insert(shape, new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar, Format = "旧" });
            Props(shape, "DataSource", "1");
            try
            {
                // The form adds S13-400 for the device type and copies it to the drawing's shapes;
                // the shape's Format then holds only the new value, with 旧 replaced.
                Modal(() => Call(form, "onManageDropdownList"), f =>
                {
                    Field<ComboBox>(f, "comboBox").SelectedItem = deviceType;
                    Field<TextBox>(f, "txtValue").Text = "S13-400";
                    Call(f, "copyButton_Click");
                    f.Close();
                });
                Assert.Equal("S13-400", VisioUtility.GetShapeCellValue(shape, "Prop.型号.Format"));
            }
            finally
            {
                // Value rows are found through their setting's FIELD_ID, so they must be deleted
                // before the settings.
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldValue WHERE FIELD_ID IN (SELECT FIELD_ID FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "')");
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            }
        }

        [Fact]
        public void QuitAsksTheMainWindowWhetherToExit()
        {
            // Answering No to the exit question keeps the main window open.
            Assert.Equal(new[] { "是否退出系统？" }, Modal(() => Call(form, "PortalAction1_Click"), answer: DialogResult.No));
            Assert.True(form.Visible);
        }

        /// <summary>Sets (adding the rows first) Prop values of a shape: name, value, name, value ...</summary>
        private static Shape Props(Shape shape, params string[] values)
        {
            // Values come in name and value pairs; a Prop row is added only when missing, and each
            // value is written as a quoted string formula.
            for (int i = 0; i < values.Length; i += 2)
            {
                if (shape.get_CellExistsU("Prop." + values[i], 0) == 0) shape.AddNamedRow((short)VisSectionIndices.visSectionProp, values[i], 0);
                shape.get_CellsU("Prop." + values[i]).FormulaU = "\"" + values[i + 1] + "\"";
            }
            return shape;
        }

        private static string Value(Shape shape, string prop)
        {
            return VisioUtility.GetShapeCellValue(shape, "Prop." + prop);
        }

        /// <summary>A device of the connection model, a line (bus) or a box (switch).</summary>
        private static Shape Device(Page page, string typeCode, bool isLine, string isSource = "0")
        {
            // A line stands for a bus and a rectangle for a switch; each gets a fresh EquipGuid,
            // the given type code and IsPowerSource, a fixed FromNodeName and empty values for the
            // other connection properties.
            return Props(isLine ? page.DrawLine(1, 1, 2, 1) : page.DrawRectangle(1, 1, 2, 2), "EquipGuid", Guid.NewGuid().ToString(), "EquipTypeCode", typeCode,
                "PowerCutForm", "", "IsOutgoingLine", "", "IsPowerSource", isSource, "FromNodeName", "1#变电站", "ToNodeName", "", "ToPowerChangePointName", "", "FromPowerChangePointName", "");
        }

        private static void Glue(Shape from, string cell, Shape to)
        {
            // Glues the given end cell to the other shape's PinX.
            from.get_CellsU(cell).GlueTo(to.get_CellsU("PinX"));
        }

        /// <summary>FrmInputTime answered: the time, OK.</summary>
        private static void Time(Form frm, DateTime time, string prompt = "请输入停电时间：")
        {
            // The prompt is checked first, so the test fails if a different time question is
            // asked.
            Assert.Equal(prompt, ((FrmInputTime)frm).lblPrompt.Text);
            Field<DateTimePicker>(frm, "dtpTime").Value = time;
            Call(frm, "btnOK_Click");
        }

        /// <summary>A save file dialog (Mono's dialog form) answered with a file; returns its filter.</summary>
        private static string SaveAs(Form dialogForm, string file)
        {
            // The dialog form's private owner field leads to the FileDialog; the file is typed
            // into its file-name box and its open/save button handler is then invoked.
            FileDialog dialog = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", Any).GetField("owner", Any).GetValue(dialogForm);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = file;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
            return dialog.Filter;
        }

        private void ActionMenu(string text)
        {
            // Finds the drawing's context-menu item by its text; Single fails if no item or
            // several items match.
            form.CtrlDrawing.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }
    }
}
