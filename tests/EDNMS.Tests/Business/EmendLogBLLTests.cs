/*
 * Tests EmendLogBLL, which keeps change-log entries for each drawing, keyed by the shape GUID. It
 * can also colour the line of each logged shape in a running Visio application and later give the
 * shape its earlier colour back. Entries are written with ModifyEmendLog. A second write for the
 * same shape replaces that shape's entry instead of adding another one. Entries whose operation
 * type is "删除" are listed separately from the others.
 */
using System;
using System.Collections.Generic;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Office.Interop.Visio;
using Xunit;

namespace EDNMS.Tests
{
    public class EmendLogBLLTests
    {
        private readonly EmendLogBLL bll = new EmendLogBLL();

        /// <summary>
        /// Builds an entry with a fixed shape name, operator and the current time; only the drawing
        /// id, the shape GUID and the operation type change from call to call.
        /// </summary>
        private static EmendLogInfo Log(string visioId, string guid, string operationType)
        {
            return new EmendLogInfo { GUID = guid, ShapeName = "T1", OperationType = operationType, Operator = "admin", LogDate = DateTime.Now, VisioID = visioId };
        }

        [Fact]
        public void LoggedShapesAreColouredAndGetTheirColourBack()
        {
            string visioId = Guid.NewGuid().ToString(), changed = Guid.NewGuid().ToString(), deleted = Guid.NewGuid().ToString();
            Application app = new Application();
            Document doc = app.Documents.Add("");
            Shape shape = VisioImageBLLTests.Device(doc.Pages[1], "杆塔", changed, "1#杆");
            // The changed shape starts out blue so the test can later check that its original
            // colour is restored.
            shape.get_CellsU("LineColor").FormulaU = "RGB(0,0,255)";
            Shape other = VisioImageBLLTests.Device(doc.Pages[1], "杆塔", Guid.NewGuid().ToString(), "2#杆");
            Shape gone = VisioImageBLLTests.Device(doc.Pages[1], "杆塔", deleted, "3#杆");

            // With no entries yet for this new drawing id, DisplayEmendColor throws, while
            // HideEmendColor does nothing and leaves the blue in place.
            Assert.Throws<Exception>(() => bll.DisplayEmendColor(visioId, app, "RGB(255,0,0)"));
            bll.HideEmendColor(visioId, app);
            Assert.Equal("RGB(0,0,255)", shape.get_CellsU("LineColor").FormulaU);

            Assert.True(bll.ModifyEmendLog(Log(visioId, changed, "修改"), null));
            Assert.True(bll.ModifyEmendLog(Log(visioId, deleted, "删除"), null));
            bll.DisplayEmendColor(visioId, app, "RGB(255,0,0)");
            // A second display must not replace the saved blue with red; the HideEmendColor call
            // further down proves this by restoring blue.
            bll.DisplayEmendColor(visioId, app, "RGB(255,0,0)");
            Assert.Equal("RGB(255,0,0)", shape.get_CellsU("LineColor").FormulaU);
            // The unlogged shape and the shape logged as deleted keep the empty formula they were
            // drawn with.
            Assert.Equal("", other.get_CellsU("LineColor").FormulaU);
            Assert.Equal("", gone.get_CellsU("LineColor").FormulaU);

            bll.HideEmendColor(visioId, app);
            Assert.Equal("RGB(0,0,255)", shape.get_CellsU("LineColor").FormulaU);
        }

        [Fact]
        public void ModifyEmendLogUpdatesTheEntryOfAShape()
        {
            string visioId = Guid.NewGuid().ToString(), guid = Guid.NewGuid().ToString();
            // The second call overwrites the "新增" entry of the same GUID with "删除". That leaves no
            // regular entry and exactly one deleted entry.
            Assert.True(bll.ModifyEmendLog(Log(visioId, guid, "新增"), null));
            Assert.True(bll.ModifyEmendLog(Log(visioId, guid, "删除"), null));
            Assert.Empty(bll.GetEmendLog(visioId));
            Assert.True(bll.CheckDeleteEmendLogExist(visioId));
            Assert.Equal(guid, Assert.Single(bll.GetDeleteEmendLog(visioId)).GUID);
        }
    }
}
