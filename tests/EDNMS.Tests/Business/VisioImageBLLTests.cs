/*
 * Drives the drawing business layer through Visio automation and the database. Helpers draw device
 * rectangles tagged with custom cells and store a built template as a TemplateInfo row. The tests
 * download a drawing from that template, save, reopen and release drawings, block moving, renaming
 * and deleting while a drawing is locked, and hide one device type's shapes. The shared
 * DeviceTables collection keeps these tests from running in parallel with the device-table tests,
 * which create and drop the same kind of tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]
    public class VisioImageBLLTests
    {
        private readonly VisioImageBLL bll = new VisioImageBLL();

        /// <summary>
        /// Splits names like "Prop.Length" at the dot: a "User" prefix selects the user-defined
        /// cell section and any other prefix the shape-data section, and the part after the dot
        /// names a row that is added only when the cell is missing. The formula is written as is,
        /// so text must come pre-quoted, e.g. "\"S11\"", while numbers such as "12.5" go in bare.
        /// </summary>
        internal static void SetCell(Shape shape, string cellName, string formula)
        {
            string[] parts = cellName.Split('.');
            short section = (short)(parts[0] == "User" ? VisSectionIndices.visSectionUser : VisSectionIndices.visSectionProp);
            if (shape.get_CellExistsU(cellName, 0) == 0) shape.AddNamedRow(section, parts[1], 0);
            shape.get_CellsU(cellName).FormulaU = formula;
        }

        /// <summary>
        /// Every device is a unit square at the same spot, with its text set and with Prop.Type and
        /// Prop.EquipGuid holding the type and the GUID as string formulas; the tests vary only
        /// type, GUID and text.
        /// </summary>
        internal static Shape Device(Page page, string deviceType, string guid, string text)
        {
            Shape shape = page.DrawRectangle(1, 1, 2, 2);
            shape.Text = text;
            SetCell(shape, "Prop.Type", VisioUtility.StringToFormulaForString(deviceType));
            SetCell(shape, "Prop.EquipGuid", VisioUtility.StringToFormulaForString(guid));
            return shape;
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each call names a new file in the
        /// temp folder; deleting it is left to the caller.
        /// </summary>
        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>A template in TemplateInfo: a title (User.Type PageName), the drafter's name, a legend of the
        /// device type and the page VisioImage_TempPage with the drawing's name and ID cells.</summary>
        private static string NewTemplate(string deviceType)
        {
            Document doc = new Application().Documents.Add("");
            Page page = doc.Pages[1];
            // The quoted formula stores the text PageName, and the save test finds this shape by
            // that value and expects the drawing's name as its text; the next shape, marked
            // ManufacturerUserName, is expected to get the user's display name.
            SetCell(page.DrawRectangle(0, 0, 1, 1), "User.Type", "\"PageName\"");
            SetCell(page.DrawRectangle(0, 1, 1, 2), "User.Type", "\"ManufacturerUserName\"");
            Shape legend = page.DrawRectangle(0, 2, 1, 3);
            // The save test looks the legend up by the name "Visio" plus the device type and
            // expects the text "x2" once two devices of that type are on page 1.
            legend.Name = "Visio" + deviceType;
            legend.Data1 = "Dynamic";
            legend.Data2 = "GroupName001";
            Page temp = doc.Pages.Add();
            temp.Name = "VisioImage_TempPage";
            Shape station = temp.DrawRectangle(0, 0, 1, 1);
            // Empty string formulas create the cells; after a save they hold the drawing's ID and,
            // in User.StationName, the drawing's name.
            SetCell(station, "User.StationName", "\"\"");
            SetCell(station, "User.ID", "\"\"");
            string path = TempFile(".vst");
            doc.SaveAs(path);

            string id = Guid.NewGuid().ToString();
            // BitConverter.ToString yields dash-separated hex pairs, so dropping the dashes turns
            // bytes 0x0A, 0xFF into the literal x'0AFF'; the whole .vst file is stored this way
            // with IsDefault 0.
            VisioImageDALTests.Scalar(string.Format("INSERT INTO TemplateInfo(TemplateID,TemplateName,TemplateContent,IsDefault) VALUES('{0}','配网模板',x'{1}',0)",
                id, BitConverter.ToString(File.ReadAllBytes(path)).Replace("-", "")));
            File.Delete(path);
            return id;
        }

        [Fact]
        public void ADrawingDownloadedFromATemplateIsSavedAndOpensAgain()
        {
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), guid1 = Guid.NewGuid().ToString(), guid2 = Guid.NewGuid().ToString();
            string local = TempFile(".vsd"), stencils = Path.GetTempPath();
            SubstationInfo station = new SubstationInfo { StationID = Guid.NewGuid().ToString(), StationName = "变电站" + Guid.NewGuid() };
            new SubStationDAL().Insert(station);

            VisioImage image = bll.DownloadNewDocument(NewTemplate(deviceType), local, stencils, true);
            Assert.Equal(VisioStatus.New, image.VisioStatus);
            Assert.Equal("配网模板", image.Template.TemplateName);

            Application app = new Application();
            Document doc = app.Documents.Open(local);
            Shape pole1 = Device(doc.Pages[1], deviceType, guid1, "1#杆");
            SetCell(pole1, "Prop.Length", "12.5");
            Shape pole2 = Device(doc.Pages[1], deviceType, guid2, "2#杆");
            image.VisioName = "图纸" + image.VisioID;
            // The name embeds the drawing ID to stay unique, and the station set here is what
            // SelectVisioById reads back after the save.
            image.Substation.StationID = station.StationID;

            ShapeLogBLL log = new ShapeLogBLL();
            // Only the first pole is logged, so exactly one emendation row follows, for guid1 with
            // operation "新增" and the user's display name as operator.
            log.AddLog(new ShapeLogInfo { ShapeType = deviceType, ShapeGuid = guid1, ShapeName = pole1.Name });
            LoginUser user = new LoginUser { LoginName = "admin", UserName = "管理员" };
            // The first save passes the page properties, a type list holding the device type and
            // the log's type dictionary, and it moves the image from New to Open.
            Assert.True(bll.SaveDrawing(image, doc, app.ActiveWindow, local, bll.GetVisioPageProperties(doc),
                new List<string> { deviceType }, log.ShapeTypeCollection, user, ApproveType.未知));
            Assert.Equal(VisioStatus.Open, image.VisioStatus);
            Assert.Equal(station.StationID, bll.SelectVisioById(image.VisioID).StationID);
            EmendLogInfo emend = Assert.Single(new EmendLogBLL().GetEmendLog(image.VisioID));
            Assert.Equal(guid1, emend.GUID);
            Assert.Equal("新增", emend.OperationType);
            Assert.Equal("管理员", emend.Operator);

            // saved again: the row is updated; each save gives its connection back, so saving opens no more connections
            pole2.Text = "2#杆改";
            // THREADS_CONNECTED is the server's count of open connections; three saves that each
            // kept a connection would raise it by three, while the range admits at most one more
            // than before.
            Func<int> connections = () => Convert.ToInt32(VisioImageDALTests.Scalar("SELECT VARIABLE_VALUE FROM information_schema.GLOBAL_STATUS WHERE VARIABLE_NAME='THREADS_CONNECTED'"));
            int before = connections();
            for (int i = 0; i < 3; i++)
            {
                Assert.True(bll.SaveDrawing(image, doc, app.ActiveWindow, local, null, new List<string>(), new Dictionary<string, ShapeTypeLogInfo>(), user, ApproveType.未知));
            }
            Assert.InRange(connections(), 0, before + 1);

            string opened = TempFile(".vsd");
            // OpenDocument writes the stored drawing to a second temp path and rebuilds the image
            // from its row, with IsPublished false.
            VisioImage again = bll.OpenDocument(opened, image.VisioID, stencils, true);
            Assert.Equal(VisioStatus.Open, again.VisioStatus);
            Assert.Equal(image.VisioName, again.VisioName);
            Assert.Equal(station.StationName, again.Substation.StationName);
            Assert.Equal(image.Template.TemplateID, again.Template.TemplateID);
            Assert.False(again.IsPublished);

            Document reopened = new Application().Documents.Open(opened);
            Page page = reopened.Pages[1];
            // Shapes keep the names Visio gave them when they were drawn, so lookups by those
            // names work after save and reopen.
            Assert.Equal("1#杆", page.Shapes[pole1.Name].Text);
            Assert.Equal("2#杆改", page.Shapes[pole2.Name].Text);
            Assert.Equal(guid1, VisioUtility.GetShapeCellValue(page.Shapes[pole1.Name], "Prop.EquipGuid"));
            Assert.Equal("12.5", VisioUtility.GetShapeCellValue(page.Shapes[pole1.Name], "Prop.Length"));
            // the page setters: title, drafter, legend, the drawing's name and ID
            Assert.Equal(image.VisioName, page.Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == "PageName").Text);
            Assert.Equal("管理员", page.Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == "ManufacturerUserName").Text);
            Assert.Equal("x2", page.Shapes["Visio" + deviceType].Text);
            Shape stationShape = reopened.Pages["VisioImage_TempPage"].Shapes[1];
            // The only shape on the hidden page now holds the drawing's ID, and its
            // User.StationName holds the drawing's name rather than the station's.
            Assert.Equal(image.VisioID, VisioUtility.GetShapeCellValue(stationShape, "User.ID"));
            Assert.Equal(image.VisioName, VisioUtility.GetShapeCellValue(stationShape, "User.StationName"));

            Assert.Throws<Exception>(() => bll.OpenDocument(opened, Guid.NewGuid().ToString(), stencils, true));
            // A failed assertion exits before these deletes, leaving the temp files behind.
            File.Delete(local);
            File.Delete(opened);
        }

        [Fact]
        public void ReleaseWritesTheDeviceRowsOfTheDrawingsShapes()
        {
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), guid1 = Guid.NewGuid().ToString(), guid2 = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            DeviceTableDAL tables = new DeviceTableDAL();
            try
            {
                // Synchronize registers the type and makes its table with name, 型号 and 长度 columns;
                // the finally block tears it down even when an assertion fails.
                tables.Synchronize(deviceType, DeviceTableDALTests.TowerProperties());
                string tableName = tables.GetTableName(deviceType);
                VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
                // A pending emendation row for guid1 lets the test show that release empties the
                // drawing's emendation log.
                new EmendLogDAL().Insert(new EmendLogInfo { GUID = guid1, OperationType = "新增", VisioID = drawing.VisioID, LogDate = DateTime.Now });

                Application app = new Application();
                Document doc = app.Documents.Add("");
                Shape pole1 = Device(doc.Pages[1], deviceType, guid1, "1#杆");
                SetCell(pole1, "Prop.name", "\"1#杆\"");
                SetCell(pole1, "Prop.型号", "\"S11\"");
                SetCell(pole1, "Prop.长度", "12.5");
                // The second pole sits on a new page, so release must read every page and not just
                // the first.
                Shape pole2 = Device(doc.Pages.Add(), deviceType, guid2, "2#杆");
                SetCell(pole2, "Prop.name", "\"2#杆\"");
                // Neither the device of an unregistered type nor the plain text rectangle may add
                // a row, so the table ends with exactly two.
                Device(doc.Pages[1], "未登记" + deviceType, other, "开关");
                doc.Pages[1].DrawRectangle(3, 3, 4, 4).Text = "说明";

                // Release records this passing 发布 step: afterwards there is one approval entry and
                // the drawing reports as published.
                ApproveProcessInfo approve = new ApproveProcessInfo { VisioID = drawing.VisioID, ApproveType = ApproveType.发布, IsPass = true, Approver = "admin" };
                Assert.True(bll.ReleaseVisioImage(doc, app.ActiveWindow, approve));

                // Rows are keyed by each shape's equipment GUID in ID, and each Prop cell lands in
                // the column of the same name.
                Assert.Equal(2, Convert.ToInt32(VisioImageDALTests.Scalar("SELECT COUNT(*) FROM " + tableName)));
                Assert.Equal("1#杆", VisioImageDALTests.Scalar(string.Format("SELECT name FROM {0} WHERE ID='{1}'", tableName, guid1)));
                Assert.Equal("S11", VisioImageDALTests.Scalar(string.Format("SELECT 型号 FROM {0} WHERE ID='{1}'", tableName, guid1)));
                Assert.Equal(12.5, Convert.ToDouble(VisioImageDALTests.Scalar(string.Format("SELECT 长度 FROM {0} WHERE ID='{1}'", tableName, guid1))));
                Assert.Equal("2#杆", VisioImageDALTests.Scalar(string.Format("SELECT name FROM {0} WHERE ID='{1}'", tableName, guid2)));
                // Cells the second pole never had stay NULL and read back as DBNull.Value.
                Assert.Equal(DBNull.Value, VisioImageDALTests.Scalar(string.Format("SELECT 型号 FROM {0} WHERE ID='{1}'", tableName, guid2)));

                Assert.True(bll.HasVisioImagePublished(drawing.VisioID));
                Assert.Single(new ApproveBLL().GetApproveInfos(drawing.VisioID));
                Assert.Empty(new EmendLogBLL().GetEmendLog(drawing.VisioID));
            }
            finally
            {
                DeviceTableDALTests.DropDeviceType(deviceType);
            }
        }

        [Fact]
        public void ALockedDrawingIsNotMovedRenamedOrDeleted()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            SubstationInfo station = new SubstationInfo { StationID = Guid.NewGuid().ToString(), StationName = "变电站" + Guid.NewGuid() };
            new SubStationDAL().Insert(station);
            // While admin holds the lock, changing the station, renaming and deleting each throw a
            // plain Exception with its own message.
            bll.LockImage(drawing.VisioID, "admin");
            Assert.Equal("图纸已被锁定，不能换站！", Assert.Throws<Exception>(() => bll.ChangeSubstation(drawing.VisioID, station.StationID)).Message);
            Assert.Equal("图纸已被锁定，不能重命名！", Assert.Throws<Exception>(() => bll.ReNameVisioName(drawing.VisioID, "新名" + drawing.VisioID)).Message);
            Assert.Equal("图纸已被锁定，不能删除！", Assert.Throws<Exception>(() => bll.DeleteDocument(drawing.VisioID)).Message);

            // After unlocking, the same calls succeed; delete comes last, and after it
            // SelectVisioById returns null.
            bll.UnLockImage(drawing.VisioID);
            Assert.True(bll.ChangeSubstation(drawing.VisioID, station.StationID));
            Assert.True(bll.ReNameVisioName(drawing.VisioID, "新名" + drawing.VisioID));
            Assert.Equal("新名" + drawing.VisioID, bll.SelectVisioById(drawing.VisioID).VisioName);
            Assert.True(bll.DeleteDocument(drawing.VisioID));
            Assert.Null(bll.SelectVisioById(drawing.VisioID));
        }

        [Fact]
        public void ShowHidePoleHidesTheShapesOfAType()
        {
            Document doc = new Application().Documents.Add("");
            Shape pole = Device(doc.Pages[1], "杆塔", Guid.NewGuid().ToString(), "1#杆");
            Shape other = Device(doc.Pages[1], "开关", Guid.NewGuid().ToString(), "K1");
            // Hiding the "杆塔" type writes "0" into LinePattern and FillPattern of the matching
            // shapes only, and the "开关" shape's LinePattern formula is left empty.
            bll.ShowHidePole(doc, false, "杆塔");
            Assert.Equal("0", pole.get_CellsU("LinePattern").FormulaU);
            Assert.Equal("0", pole.get_CellsU("FillPattern").FormulaU);
            Assert.Equal("", other.get_CellsU("LinePattern").FormulaU);
            bll.ShowHidePole(doc, true, "杆塔");
            Assert.Equal("1", pole.get_CellsU("LinePattern").FormulaU);
        }
    }
}
