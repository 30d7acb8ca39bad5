/*
 * Drives the line-loss windows from start to finish. Because xUnit builds a new instance for each
 * test, the constructor and Dispose bracket every test. The constructor stores a line model, a
 * transformer model, 24 hourly readings for a fresh drawing id and this client's search result,
 * and then builds the connection model; Dispose removes each of these, plus any parameters and
 * history rows a test stored. Each test opens FrmLineLossOption through Open, fills text boxes by
 * field name and invokes click handlers through UiTest, answering the modal dialogs they raise.
 * Expected losses are worked by hand from the stored parameters.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.Framework.Commons;
using NPOI.HSSF.UserModel;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>
    /// The line-loss window on a drawing of one line (conductor 0.45 Ω/km × 2 km, a 400 kVA transformer, P0 0.2 kW,
    /// Pk 1.5 kW) whose 24 hourly readings are 120 kWh and 90 kvarh, for this client as the menus open it.
    /// </summary>
    [Collection("DeviceTables")]   // opens forms and uses Portal.gc: runs apart from the parallel tests
    public class LineLossFormsTests : IDisposable
    {
        /// <summary>
        /// A new drawing id per test keeps its readings, parameters and history apart from those of
        /// other runs; ip ties the search result and connection model to this client.
        /// </summary>
        private readonly string visioID = Guid.NewGuid().ToString(), ip = NetworkUtil.GetLocalIP();
        private readonly string lineModel, formerModel;
        private readonly LineLossParameterBLL parameters = new LineLossParameterBLL();
        private readonly LossHistoryBLL history = new LossHistoryBLL();

        public LineLossFormsTests()
        {
            // Both model names carry the first eight characters of the drawing id, so each test
            // stores and deletes only its own models.
            lineModel = "LGJ-" + visioID.Substring(0, 8);
            formerModel = "S11-" + visioID.Substring(0, 8);
            parameters.SaveLine(lineModel, 0.45m);
            parameters.SaveTransformer(formerModel, 0.2m, 1.5m);
            // Hours run from 1 to 24. At 120 and 90 an hour, the daily totals are 2880 and 2160,
            // which the tests type in.
            for (int hour = 1; hour <= 24; hour++)
            {
                parameters.SaveHourDegree(hour, visioID, 120m, 90m);
            }

            Microsoft.Office.Interop.Visio.Application app = LineLossHelpers.Drawing(lineModel, "2", formerModel, "400");
            // the line selected in search mode is this client's search result; the menu then builds the model of the drawing
            app.ActiveWindow.SelectAll();
            new VisioImageBLL().SaveSearchResult(ip, app.ActiveWindow);
            // If the model can't be built from the drawing, the constructor fails, and every test
            // with it.
            Assert.True(new LineLossBLL().AnalyzeLineLoss(app));
        }

        public void Dispose()
        {
            new DegreeParameterDAL().DeleteByID(visioID);
            // This is null when no calculation stored parameters, as in the test whose input is
            // refused, so it is deleted only when a row exists.
            VarParameterInfo var = parameters.GetVarParameter(visioID);
            if (var != null) new VarParameterDAL().DeleteByID(var.ID);
            // Every history row of this drawing is deleted, including those stored by the result
            // window.
            history.GetAllByVisio(visioID).ForEach(h => history.DeleteByID(h.ID));
            new SearchResultDAL().ClearSearchResult(ip);
            new LineLossDAL(ip).ClearConnectionModel();
            parameters.DeleteLine(lineModel);
            parameters.DeleteTransformer(formerModel);
        }

        private FrmLineLossOption Open(bool isPJDL)
        {
            // The option window takes the current drawing and user from the shared Portal.gc, so
            // both are set before the window is created. The user name later appears as the
            // operator of stored history.
            Portal.gc.gVisioImage = new VisioImage { VisioID = visioID, VisioName = "线损图" };
            Portal.gc.gLoginUser = new LoginUser { LoginName = "admin", UserName = "线损员" };
            FrmLineLossOption form = new FrmLineLossOption { IsPJDL = isPJDL };
            form.Show();
            return form;
        }

        private static void Set(Form form, params string[] values)
        {
            // Values come in pairs of field name and text: ("txtAverageVoltage", "10") sets that
            // field to "10".
            for (int i = 0; i < values.Length; i += 2) UiTest.Field<Control>(form, values[i]).Text = values[i + 1];
        }

        /// <summary>Shows the tab page of a list (as the user does) and selects its row.</summary>
        private static ListViewItem Pick(ListView list, Func<ListViewItem, bool> row)
        {
            // A list on a tab page is brought to the front first. Single throws unless exactly one
            // row matches.
            TabPage page = list.Parent as TabPage;
            if (page != null) ((TabControl)page.Parent).SelectedTab = page;
            ListViewItem item = list.Items.Cast<ListViewItem>().Single(row);
            item.Selected = true;
            return item;
        }

        /// <summary>Calculates; the result window shows the loss and rate and stores them in the history.</summary>
        private static string[] Calculate(FrmLineLossOption form)
        {
            string[] shown = null;
            // The click opens the result window modally, and the callback reads its labels before
            // closing it. shown stays null if no window opens.
            UiTest.Modal(() => UiTest.Call(form, "btnCalculate_Click"), f =>
            {
                FrmLineLossResult result = (FrmLineLossResult)f;
                shown = new[] { result.lblLoss.Text, result.lblRate.Text, result.lblVisioName.Text };
                UiTest.Call(result, "btnNew_Click");
                result.Close();
            });
            return shown;
        }

        [Fact]
        public void BothMethodsComputeTheLineLossOfTheDrawingShowAndStoreIt()
        {
            using (FrmLineLossOption jfg = Open(false))
            {
                TabControl tabs = UiTest.Field<TabControl>(jfg, "tabControl");
                // In JFG mode the PJDL tab page is taken out of the tab control.
                Assert.DoesNotContain(UiTest.Field<TabPage>(jfg, "tabPagePJDL"), tabs.TabPages.Cast<TabPage>());
                Set(jfg, "txtJfgAverageVoltage", "10", "txtJfgDailyElectDegree", "2880", "txtJfgDailyNoElectDegree", "2160");
                // Irms² = 24·(120² + 90²) / (3·24·10²) = 75: 3·75·0.9·24/1000 + (0.2 + 1.5·3·10²·75/400²)·24 = 4.86 + 9.8625
                Assert.Equal(new[] { "14.7225", (14.7225m * 100 / 2880).ToString("0.####"), "线损图" }, Calculate(jfg));
            }
            // The second window uses the PJDL method, which also needs the average, maximum and
            // minimum current.
            using (FrmLineLossOption pjdl = Open(true))
            {
                Set(pjdl, "txtAverageVoltage", "10", "txtDailyElectDegree", "2880", "txtDailyNoElectDegree", "2160", "txtAverageCurrent", "10", "txtMaxCurrent", "16", "txtMinCurrent", "4");
                // K² = 1.12 (α 0.25, f 0.625): 3·1.12·10²·0.9·24/1000 + (0.2 + 1.5·1.12·0.1875)·24 = 7.2576 + 12.36
                Assert.Equal("19.6176", Calculate(pjdl)[0]);
                // The PJDL calculation stores its input currents for the drawing, and the maximum
                // of 16 reads back.
                Assert.Equal(16m, parameters.GetVarParameter(visioID).MaxCurrentValue);
                // Ordering by loss pairs each stored row with its method: JFG's 14.7225 comes
                // before PJDL's 19.6176.
                Assert.Equal(new[] { 14.7225, 19.6176 }, history.GetAllByVisio(visioID).OrderBy(h => h.LineLoss).Select(h => h.LineLoss));
                Assert.Equal(new[] { Constant.JFGCalculateType, Constant.PJDLCalculateType }, history.GetAllByVisio(visioID).OrderBy(h => h.LineLoss).Select(h => h.CalculateType));
                Assert.All(history.GetAllByVisio(visioID), h => Assert.Equal("线损员", h.Operator));
            }
        }

        [Fact]
        public void AReadingALineAndATransformerAreEditedFromTheirLists()
        {
            using (FrmLineLossOption form = Open(false))
            {
                ListView lines = UiTest.Field<ListView>(form, "lvLine"), formers = UiTest.Field<ListView>(form, "lvTransformer"), degrees = UiTest.Field<ListView>(form, "lvElectDegree");
                Pick(lines, i => i.Text == lineModel);
                // an empty resistance is refused and the dialog stays open until a number is given
                var messages = UiTest.Modal(() => UiTest.Call(form, "btnEditWireModel_Click"), f =>
                {
                    Set(f, "txtResistance", "");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                    Set(f, "txtResistance", "0.6");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                });
                // Only the empty resistance raises the message. The second OK, with 0.6, closes
                // the dialog and saves the value.
                Assert.Equal(new[] { "请输入完整信息！" }, messages);
                Assert.Equal(0.6m, parameters.GetLine(lineModel).Resistance);
                // After saving, the list is refreshed and shows the resistance with four decimals.
                Assert.Equal("0.6000", lines.Items.Cast<ListViewItem>().Single(i => i.Text == lineModel).SubItems[1].Text);

                Pick(formers, i => i.Text == formerModel);
                UiTest.Modal(() => UiTest.Call(form, "btnEditMeticTransformModel_Click"), f =>
                {
                    Set(f, "txtTieLoss", "0.3");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(0.3m, parameters.GetTransfomer(formerModel).TieLoss);

                // Index 4 is the fifth row, hour 5, because hours start at 1.
                Pick(degrees, i => i.Index == 4);
                UiTest.Modal(() => UiTest.Call(form, "btnEditBusyElectDegree_Click"), f =>
                {
                    Assert.Equal("5", UiTest.Field<TextBox>(f, "txtHour").Text);
                    Set(f, "txtElectDegree", "50", "txtNoElectDegree", "20");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(50m, parameters.GetHourElectDegree(visioID, 5).ElectDegree);
                // The row for hour 5 shows the new readings with four decimals.
                Assert.Equal(new[] { "5", "50.0000", "20.0000" }, degrees.Items[4].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
        }

        [Fact]
        public void HistoryRowsAreDeletedAndExportedToExcel()
        {
            // Two history rows for this drawing, one per method, so the delete and the export
            // below have known rows to act on.
            history.Insert(new LossHistoryInfo { VisioID = visioID, LineLoss = 12.5, LossRate = "0.43", AddTime = DateTime.Now.AddHours(-1), Operator = "admin", CalculateType = Constant.JFGCalculateType });
            history.Insert(new LossHistoryInfo { VisioID = visioID, LineLoss = 8, LossRate = "0.28", AddTime = DateTime.Now, Operator = "admin", CalculateType = Constant.PJDLCalculateType });
            string file = Path.Combine(Path.GetTempPath(), visioID + ".xls");
            using (FrmLineLossOption form = Open(false))
            {
                ListView list = UiTest.Field<ListView>(form, "lvHistory");
                Assert.Equal("线损图", UiTest.Field<Label>(form, "lblVisioName").Text);
                Pick(list, i => i.SubItems[1].Text == "12.5");
                var asked = UiTest.Modal(() => UiTest.Call(form, "btnDelete_Click"), answer: DialogResult.Yes);
                Assert.Equal(new[] { "确认要删除选中的线损记录？" }, asked);
                // Answering Yes deletes the selected 12.5 row, which leaves only the 8 row in both
                // the database and the list.
                Assert.Equal(8, Assert.Single(history.GetAllByVisio(visioID)).LineLoss);
                Assert.Equal("8", Assert.Single(list.Items.Cast<ListViewItem>()).SubItems[1].Text);

                Button export = UiTest.Field<Button>(form, "btnExport");
                // Pump runs the callbacks the export posts back until the button is enabled again.
                // The save dialog gets the file name, and the closing question is answered No, so
                // no Excel is opened.
                var done = UiTest.Modal(() => LineLossHelpers.Pump(() => UiTest.Call(form, "btnExport_Click"), () => export.Enabled),
                                         f => LineLossHelpers.SaveAs(f, file), DialogResult.No);
                Assert.Equal(new[] { "数据导出成功！是否打开Excel文件？" }, done);
                using (FileStream stream = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // Row 0 holds the headers. Row 1 holds the one remaining record, with its
                    // calculation type in the fourth column.
                    Assert.Equal("计算时间", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal(Constant.PJDLCalculateType, sheet.GetRow(1).GetCell(3).StringCellValue);
                }

                // a file that cannot be written: the error is shown and no file is offered
                string unwritable = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "线损.xls");
                done = UiTest.Modal(() => LineLossHelpers.Pump(() => UiTest.Call(form, "btnExport_Click"), () => export.Enabled),
                                    f => LineLossHelpers.SaveAs(f, unwritable), DialogResult.No);
                Assert.StartsWith("DataTableToExcel2:", Assert.Single(done));
            }
            // the result window's export of the same history reports it too
            using (FrmLineLossResult result = new FrmLineLossResult())
            {
                result.Show();
                Button export = UiTest.Field<Button>(result, "btnToExcel");
                var done = UiTest.Modal(() => LineLossHelpers.Pump(() => UiTest.Call(result, "btnToExcel_Click"), () => export.Enabled),
                                        f => LineLossHelpers.SaveAs(f, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "线损.xls")), DialogResult.No);
                Assert.StartsWith("DataTableToExcel2:", Assert.Single(done));
            }
            // Only the first file was written; neither of the unwritable paths was created.
            File.Delete(file);
        }

        [Fact]
        public void IncompleteParametersAreRefusedAndNothingIsStored()
        {
            using (FrmLineLossOption form = Open(true))
            {
                // The empty daily energy field alone makes the parameters incomplete.
                Set(form, "txtAverageVoltage", "10", "txtDailyElectDegree", "", "txtDailyNoElectDegree", "2160", "txtAverageCurrent", "10", "txtMaxCurrent", "16", "txtMinCurrent", "4");
                var messages = UiTest.Modal(() => UiTest.Call(form, "btnCalculate_Click"));
                Assert.Equal(new[] { "请输入完整的线损参数!" }, messages);
                // the average current's calculation takes only numbers: a lone decimal point (still being typed) is refused
                Set(form, "txtDailyElectDegree", ".");
                Assert.Equal(new[] { "请输入正确的数值." }, UiTest.Modal(() => UiTest.Call(form, "btnCalc_Click")));
                // Neither refusal stored calculation parameters or history for the drawing.
                Assert.Null(parameters.GetVarParameter(visioID));
                Assert.Empty(history.GetAllByVisio(visioID));
            }
        }

        [Fact]
        public void LineAndTransformerModelsAreAddedAndDeletedInTheirManagers()
        {
            // A model name unique to this test, so adding it can't clash with a stored model.
            string model = "JKLYJ-" + visioID.Substring(0, 8);
            using (FrmLineManager lines = new FrmLineManager())
            {
                lines.Show();
                UiTest.Modal(() => UiTest.Call(lines, "btnAdd_Click"), f =>
                {
                    Set(f, "txtModelCode", model, "txtResistance", "0.25");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(0.25m, parameters.GetLine(model).Resistance);
                UiTest.Field<ListView>(lines, "lvLine").Items.Cast<ListViewItem>().Single(i => i.Text == model).Selected = true;
                // Answering Yes to the confirmation deletes the selected model, so GetLine then
                // returns null.
                UiTest.Modal(() => UiTest.Call(lines, "btnDelete_Click"), answer: DialogResult.Yes);
                Assert.Null(parameters.GetLine(model));
            }
            using (FrmFormerManager formers = new FrmFormerManager())
            {
                formers.Show();
                UiTest.Modal(() => UiTest.Call(formers, "btnAdd_Click"), f =>
                {
                    Set(f, "txtModelCode", model, "txtTieLoss", "0.5", "txtTongLoss", "4.2");
                    UiTest.Field<Button>(f, "btnOK").PerformClick();
                });
                Assert.Equal(4.2m, parameters.GetTransfomer(model).TongLoss);
                UiTest.Field<ListView>(formers, "lvTransformer").Items.Cast<ListViewItem>().Single(i => i.Text == model).Selected = true;
                UiTest.Modal(() => UiTest.Call(formers, "btnDelete_Click"), answer: DialogResult.Yes);
                Assert.Null(parameters.GetTransfomer(model));
            }
        }
    }
}
