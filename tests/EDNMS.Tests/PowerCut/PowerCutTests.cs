/*
 * Exercises power-cut analysis, its saved results and report, and the time-input dialog, using a
 * live Visio application and the power-user tables. Network builds a page of buses and switches.
 * Device writes each shape's Prop rows, and the shapes are joined only by glue. Each test selects
 * break points in the active window and then calls PowerCutAnalyzing, SavePowerCutEquipment and
 * the Get queries in that order, because the queries read what the save stored. Plan data is
 * cleared both before and in finally, so rows left by an earlier run or a failed assert do not
 * leak into the next test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.UI;
using Microsoft.Office.Interop.Visio;
using Application = Microsoft.Office.Interop.Visio.Application;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>Power cut: the power cut of selected break points on a drawing of connected devices, its report, and the time input.</summary>
    [Collection("DeviceTables")]   // opens forms: runs apart from the parallel tests
    public class PowerCutTests
    {
        /// <summary>
        /// Type codes written into Prop.EquipTypeCode: Switch for the rectangles, Bus for the
        /// lines.
        /// </summary>
        private const string Switch = "{08383A28-5B2A-40fb-9FA4-6DD3DF23D152}", Bus = "{F93068F8-456F-484b-96E4-FC2556A20691}";

        /// <summary>A device as the stencils give it: the Prop rows PowerCutVOL reads.</summary>
        private static Shape Device(Page page, string typeCode, bool isLine, bool isSource = false)
        {
            // Lines give buses BeginX and EndX cells to glue from, and rectangles give switches a
            // PinX to glue to; every shape sits at the same spot, so only the glue connects them.
            Shape shape = isLine ? page.DrawLine(1, 1, 2, 1) : page.DrawRectangle(1, 1, 2, 2);
            // Name/value pairs in one flat array; each device gets a fresh EquipGuid so saved rows
            // from other runs never match, and IsPowerSource is "1" only for source buses.
            string[] props = { "EquipGuid", Guid.NewGuid().ToString(), "EquipTypeCode", typeCode, "PowerCutForm", "", "IsOutgoingLine", "",
                "IsPowerSource", isSource ? "1" : "0", "FromNodeName", "1#变电站", "ToNodeName", "", "ToPowerChangePointName", "", "FromPowerChangePointName", "" };
            // Steps by two: props[i] names the row, props[i + 1] is its value.
            for (int i = 0; i < props.Length; i += 2)
            {
                shape.AddNamedRow((short)VisSectionIndices.visSectionProp, props[i], 0);
                // The value is wrapped in double quotes so the cell holds a string literal rather
                // than an expression; "1#变电站", for example, is stored as text.
                shape.get_CellsU("Prop." + props[i]).FormulaU = "\"" + props[i + 1] + "\"";
            }
            return shape;
        }

        /// <summary>
        /// Reads the evaluated string, so the tests compare against what the analysis sees,
        /// including a GUID replaced after the shape was built.
        /// </summary>
        private static string Guid_(Shape shape)
        {
            return shape.get_CellsU("Prop.EquipGuid").ResultStr[VisUnitCodes.visUnitsString];
        }

        private static void Glue(Shape from, string cell, Shape to)
        {
            // Glues the given cell of from to the PinX of to; the connection therefore exists
            // whatever the shapes' positions.
            from.get_CellsU(cell).GlueTo(to.get_CellsU("PinX"));
        }

        /// <summary>
        /// Source bus m1 - k1 - bus m2 - k2 - bus m3 - k4, and m2 - k3 - bus m4; a plain connector hangs on k2.
        /// </summary>
        private static Shape[] Network(Application app)
        {
            // Each call opens a new blank document, so tests never share a page.
            Page page = app.Documents.Add("").Pages[1];
            // The page is made active because the tests select and read the selection through
            // ActiveWindow.
            app.ActiveWindow.Page = page;
            // The returned array is m1, k1, m2, k2, m3, k4, k3, m4, so s[1] is k1, s[3] is k2 and
            // s[5] is k4.
            Shape m1 = Device(page, Bus, true, true), k1 = Device(page, Switch, false), m2 = Device(page, Bus, true), k2 = Device(page, Switch, false);
            Shape m3 = Device(page, Bus, true), k4 = Device(page, Switch, false), k3 = Device(page, Switch, false), m4 = Device(page, Bus, true);
            Glue(m1, "EndX", k1);
            Glue(m2, "BeginX", k1);
            Glue(m2, "EndX", k2);
            Glue(m3, "BeginX", k2);
            Glue(m3, "EndX", k4);
            // k3 glues its own PinX to m2, the reverse of the other joins, so the branch is
            // reached from the switch side.
            Glue(k3, "PinX", m2);
            Glue(m4, "BeginX", k3);
            // A bare connector without Prop rows on k2; the first test expects the analysis to
            // still return true with it attached.
            Glue(page.DrawLine(3, 3, 4, 4), "BeginX", k2);
            return new[] { m1, k1, m2, k2, m3, k4, k3, m4 };
        }

        [Fact]
        public void ACutFindsTheEquipmentBelowTheBreakPointAndItsUsersAndTheReportListsThemUntilRestored()
        {
            Application app = new Application();
            Shape[] s = Network(app);
            // k2 is the break point, m3 and k4 lie below it, and m4 hangs on the k3 branch, so it
            // stays fed.
            Shape k2 = s[3], m3 = s[4], k4 = s[5], m4 = s[7];
            k4.get_CellsU("Prop.EquipGuid").FormulaU = "\"开关'甲'" + Guid.NewGuid().ToString("N") + "\"";   // a device ID with a quote
            // Random IDs keep these users apart from any saved elsewhere; they are deleted in
            // finally.
            string[] users = { "PC" + Guid.NewGuid().ToString("N").Substring(0, 10), "PC" + Guid.NewGuid().ToString("N").Substring(0, 10), "PC" + Guid.NewGuid().ToString("N").Substring(0, 10) };
            PowerUserBLL userBll = new PowerUserBLL();
            foreach (string user in users)
            {
                userBll.SavePowerUser(new MELNEMEX.EDNMS.Entity.PowerUserInfo { UserID = user, Name = "用户" + user });
            }
            // users[0] sits on m3 and k4, users[1] on k4, and users[2] only on m4, so the cut
            // should count 2 users on k4 and list users[0] and users[1] once each.
            userBll.AttachUser(users[0], Guid_(m3));
            userBll.AttachUser(users[0], Guid_(k4));
            userBll.AttachUser(users[1], Guid_(k4));
            userBll.AttachUser(users[2], Guid_(m4));
            PowerCutBLL bll = new PowerCutBLL();
            try
            {
                // Starts from an empty plan so only this cut's devices are reported.
                bll.ClearPowerCutPlanData();
                app.ActiveWindow.Select(k2, (short)VisSelectArgs.visSelect);
                Assert.True(bll.PowerCutAnalyzing(app));
                // The analysis leaves the window's selection as it was: k2 alone.
                Assert.Same(k2, app.ActiveWindow.Selection[1]);
                Assert.Equal(1, app.ActiveWindow.Selection.Count);
                bll.SavePowerCutEquipment();

                // what is below k2 is cut, with the number of users on each device; a user on two devices is listed once
                Assert.Equal(new[] { Guid_(m3), Guid_(k4) }.OrderBy(g => g), bll.GetPowerCutAffectEquipment().Select(e => e.GUID).OrderBy(g => g));
                // Count is the number of users on the device; for k4 these are users[0] and
                // users[1].
                Assert.Equal(2, bll.GetPowerCutAffectEquipment().Single(e => e.GUID == Guid_(k4)).Count);
                Assert.Equal(users.Take(2).OrderBy(u => u), bll.GetPowerCutAffectUser().Select(u => u.UserID).OrderBy(u => u));

                // the restore analyses again and saves once more; the report shows the period, the devices and the users
                Assert.True(bll.PowerCutAnalyzing(app));
                bll.SavePowerCutEquipment();
                using (FrmPowerCutReport report = new FrmPowerCutReport())
                {
                    // 8:00 to 10:30 is 150 minutes, which the label shows as 2 hours 30 minutes.
                    report.StartPowerCutTime = new DateTime(2024, 5, 1, 8, 0, 0);
                    report.EndPowerCutTime = new DateTime(2024, 5, 1, 10, 30, 0);
                    report.Show();
                    Assert.Contains("停电时长：2小时30分钟", UiTest.Field<Label>(report, "lblTime").Text);
                    // Column 3 of the equipment list holds the device GUID; column 1 of the user
                    // list holds the user ID.
                    Assert.Equal(new[] { Guid_(m3), Guid_(k4) }.OrderBy(g => g), UiTest.Column(UiTest.Field<ListView>(report, "lvEquipment"), 3));
                    Assert.Equal(users.Take(2).OrderBy(u => u), UiTest.Column(UiTest.Field<ListView>(report, "lvUser"), 1));
                }

                // Clearing empties both the equipment and the user results.
                bll.ClearPowerCutPlanData();
                Assert.Empty(bll.GetPowerCutAffectEquipment());
                Assert.Empty(bll.GetPowerCutAffectUser());
            }
            finally
            {
                // Runs even when an assert fails, so neither plan rows nor test users survive the
                // test.
                bll.ClearPowerCutPlanData();
                foreach (string user in users)
                {
                    userBll.DeleteUser(user);
                }
            }
        }

        [Fact]
        public void ABreakPointBelowAnotherStopsTheAnalysisAndABreakPointFedFromBothSidesCutsNothing()
        {
            Application app = new Application();
            Shape[] s = Network(app);
            PowerCutBLL bll = new PowerCutBLL();
            try
            {
                bll.ClearPowerCutPlanData();
                // Both k1 and k2 selected; k2 lies below k1, and the analysis then returns false.
                app.ActiveWindow.Select(s[1], (short)VisSelectArgs.visSelect);
                app.ActiveWindow.Select(s[3], (short)VisSelectArgs.visSelect);
                Assert.False(bll.PowerCutAnalyzing(app));

                // k4 also fed from a second source: opening k2 cuts nothing
                Shape source = Device((Page)app.ActiveWindow.Page, Bus, true, true);
                // The new source's EndX is glued to k4, so k4 is fed from beyond k2 as well.
                Glue(source, "EndX", s[5]);
                // Deselecting drops k1; with k1 still selected the analysis would again return
                // false.
                app.ActiveWindow.DeselectAll();
                app.ActiveWindow.Select(s[3], (short)VisSelectArgs.visSelect);
                Assert.True(bll.PowerCutAnalyzing(app));
                bll.SavePowerCutEquipment();
                // Every device below k2 still has a source, so nothing is saved as cut.
                Assert.Empty(bll.GetPowerCutAffectEquipment());
            }
            finally
            {
                bll.ClearPowerCutPlanData();
            }
        }

        [Fact]
        public void TheTimeInputIsOneValueAndARestoreAsksForTheRestoreTime()
        {
            DateTime time = new DateTime(2024, 5, 1, 10, 30, 0);
            // IsResumePower switches the prompt to the restore-time text when the form is shown.
            using (FrmInputTime frm = new FrmInputTime { IsResumePower = true })
            {
                frm.Show();
                Assert.Equal("请输入送电时间：", frm.lblPrompt.Text);
                UiTest.Field<DateTimePicker>(frm, "dtpTime").Value = time;
                // OK closes with DialogResult.OK and hands the picker's value to both InputTime
                // and Datetime.
                UiTest.Call(frm, "btnOK_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(time, frm.InputTime);
                Assert.Equal(time, frm.Datetime);
            }

            // the plan step's own prompt stays
            using (FrmInputTime frm = new FrmInputTime { Datetime = time })
            {
                frm.lblPrompt.Text = "请输入操作时间：";
                frm.IsResumePower = true;
                frm.Show();
                Assert.Equal("请输入操作时间：", frm.lblPrompt.Text);
                Assert.Equal(time, UiTest.Field<DateTimePicker>(frm, "dtpTime").Value);
            }
        }
    }
}
