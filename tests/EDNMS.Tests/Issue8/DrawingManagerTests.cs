using System;
using System.Data;
using System.IO;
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
    /// <summary>Issue 8: the drawing manager's jobs on the seeded default template, its stencils and device tables.</summary>
    [Collection("DeviceTables")]
    public class DrawingManagerTests
    {
        private readonly VisioImageBLL bll = new VisioImageBLL();

        [Fact]
        public void ANewDrawingComesFromTheDefaultTemplateWithItsStencilsAndMasters()
        {
            Document doc;
            string folder;
            VisioImage image = Issue8.NewDrawing(out doc, out folder);
            Assert.Equal(VisioStatus.New, image.VisioStatus);
            Assert.Equal("配网标准模板", image.Template.TemplateName);
            Assert.Equal(new[] { "线路杆塔.vss", "配网设备.vss" }, image.StencilsFileNames.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("图纸名称", doc.Pages[1].Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == "PageName").Text);

            Microsoft.Office.Interop.Visio.Application app = doc.Application;
            StencilBLL stencils = new StencilBLL();
            string lines = stencils.GetFileNameByGroupName(image.Stencils, "线路杆塔");
            Assert.Equal(new[] { "杆塔", "导线" }, app.Documents[lines].Masters.Cast<Master>().Select(m => m.Name));
            foreach (string type in new[] { "变压器", "开关" })
            {
                Shape master = app.Documents["配网设备.vss"].Masters[type].Shapes[1];
                Assert.Equal(type, VisioUtility.GetShapeCellValue(master, "Prop.Type"));
                Assert.Equal("", VisioUtility.GetShapeCellValue(master, "Prop.EquipGuid"));
                Assert.NotEqual("", Issue8.Table(type));
            }

            // the stencil menu closes and opens a stencil by its file name
            Assert.True(VisioUtility.IsStencilOpened(app, image.Stencils[0].StencilsName));
            stencils.CloseStencileDocument(app, image.Stencils[0].StencilsName);
            Assert.False(VisioUtility.IsStencilOpened(app, image.Stencils[0].StencilsName));
            Assert.True(stencils.OpenStencileDocumentRead(app, folder, image.Stencils[0].StencilsName));
        }

        [Fact]
        public void ANewDrawingIsSavedUnderTheNameAndStationChosenAndWritesItsDevices()
        {
            string stationId = Issue8.NewStation(), name = "图纸" + Guid.NewGuid().ToString("N");
            Portal.gc.gStationId = stationId;
            FrmNewImage frm = new FrmNewImage();
            Issue8.Call(frm, "FrmNewImage_Load");
            Assert.Equal(stationId, frm.cmbSubstation.SelectedValue);
            Assert.Equal(new[] { "请输入图名！" }, Issue8.Call(frm, "btnSave_Click"));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtVisioName.Text = name + " ";
            Assert.Empty(Issue8.Call(frm, "btnSave_Click"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            // SaveVisioImage takes the name and station from the dialog
            Document doc;
            VisioImage image = Issue8.SavedDrawing(frm.cmbSubstation.SelectedValue.ToString(), frm.txtVisioName.Text.Trim(), out doc);
            Assert.Equal(VisioStatus.Open, image.VisioStatus);
            VisioImageInfo saved = bll.SelectVisioById(image.VisioID);
            Assert.Equal(name, saved.VisioName);
            Assert.Equal(stationId, saved.StationID);
            DataRow node = bll.GetVisioImageTreeView().Select("ID='" + image.VisioID + "'").Single();
            Assert.Equal(stationId, node["PID"]);

            string transformers = Issue8.Table("变压器"), lines = Issue8.Table("导线");
            Shape transformer = doc.Pages[1].Shapes["变压器"];
            Assert.Equal(VisioUtility.GetShapeCellValue(transformer, "Prop.EquipGuid"),
                Issue8.Scalar("SELECT ID FROM {0} WHERE VisioID='{1}' AND Name='1#主变'", transformers, image.VisioID));
            Assert.Equal("120", Issue8.Scalar("SELECT Length FROM {0} WHERE VisioID='{1}'", lines, image.VisioID));
            Assert.Equal(name, Issue8.Scalar("SELECT VisioName FROM {0} WHERE VisioID='{1}'", lines, image.VisioID));

            // saved again: the drawing's device rows are replaced, not added
            transformer.Delete();
            Assert.True(Issue8.Save(image, doc));
            Assert.Equal(0L, Convert.ToInt64(Issue8.Scalar("SELECT COUNT(*) FROM {0} WHERE VisioID='{1}'", transformers, image.VisioID)));
            Assert.Equal(1L, Convert.ToInt64(Issue8.Scalar("SELECT COUNT(*) FROM {0} WHERE VisioID='{1}'", lines, image.VisioID)));
        }

        [Fact]
        public void ASavedDrawingOpensAgainWithItsShapesAndStencils()
        {
            Document doc;
            VisioImage image = Issue8.SavedDrawing(Issue8.NewStation(), "图纸" + Guid.NewGuid().ToString("N"), out doc);
            string folder = Issue8.TempFolder(), local = Path.Combine(folder, "Drawing.vsd");
            VisioImage opened = bll.OpenDocument(local, image.VisioID, folder, true);
            Assert.Equal(image.VisioName, opened.VisioName);
            Assert.Equal(image.Substation.StationID, opened.Substation.StationID);
            Assert.Equal(2, opened.Stencils.Count);
            Assert.True(opened.StencilsFileNames.All(f => File.Exists(Path.Combine(folder, f))));
            Page page = new Microsoft.Office.Interop.Visio.Application().Documents.Open(local).Pages[1];
            Assert.Equal("1#主变", VisioUtility.GetShapeProperty(page.Shapes["变压器"], "Name"));
            Assert.Equal(image.VisioName, page.Shapes.Cast<Shape>().Single(s => VisioUtility.GetShapeCellValue(s, "User.Type") == "PageName").Text);
        }

        [Fact]
        public void ADrawingIsRenamedWithItsDevicesAndADuplicateOrEmptyNameIsRefused()
        {
            string stationId = Issue8.NewStation(), other = "图纸" + Guid.NewGuid().ToString("N");
            Document doc;
            VisioImage image = Issue8.SavedDrawing(stationId, "图纸" + Guid.NewGuid().ToString("N"), out doc);
            new VisioImageDAL().ReleaseImage(Issue8.SavedDrawing(stationId, other, out doc).VisioID, null); // a published name

            FrmReNameVisioName frm = new FrmReNameVisioName();
            frm.InitParameters(image.VisioID, image.VisioName, stationId, "变电站");
            Issue8.Call(frm, "FrmReNameVisioName_Load");
            Assert.Equal(image.VisioName, frm.txtNewVisioName.Text);
            frm.txtNewVisioName.Text = " ";
            Assert.Equal(new[] { "请输入新的图纸名称！" }, Issue8.Call(frm, "btnOK_Click"));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtNewVisioName.Text = image.VisioName + "改";
            Assert.Empty(Issue8.Call(frm, "btnOK_Click"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            Assert.True(bll.ReNameVisioName(image.VisioID, frm.txtNewVisioName.Text.Trim()));
            Assert.Equal(image.VisioName + "改", bll.SelectVisioById(image.VisioID).VisioName);
            Assert.Equal(image.VisioName + "改", Issue8.Scalar("SELECT VisioName FROM {0} WHERE VisioID='{1}'", Issue8.Table("导线"), image.VisioID));
            Assert.Equal("图档名称已经存在！", Assert.Throws<Exception>(() => bll.ReNameVisioName(image.VisioID, other)).Message);
        }

        [Fact]
        public void ADrawingIsMovedToTheStationChosen()
        {
            string from = Issue8.NewStation(), to = Issue8.NewStation();
            Document doc;
            VisioImage image = Issue8.SavedDrawing(from, "图纸" + Guid.NewGuid().ToString("N"), out doc);
            FrmMoveToSubstation frm = new FrmMoveToSubstation();
            frm.InitParameters(image.VisioID, image.VisioName, from, "原变电站");
            Issue8.Call(frm, "FrmPositionSymbol_Load");
            Assert.Contains(new SubstationBLL().GetAllSubstations().Single(s => s.StationID == to).StationName,
                frm.cmbNewSubstation.Items.Cast<object>().Select(i => frm.cmbNewSubstation.GetItemText(i)));
            frm.cmbNewSubstation.SelectedValue = to;
            Assert.Empty(Issue8.Call(frm, "btnPositionSymbol_Click"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            Assert.True(bll.ChangeSubstation(image.VisioID, frm.cmbNewSubstation.SelectedValue.ToString()));
            Assert.Equal(to, bll.SelectVisioById(image.VisioID).StationID);
        }

        [Fact]
        public void ADrawingIsDeletedWithItsDevices()
        {
            Document doc;
            VisioImage image = Issue8.SavedDrawing(Issue8.NewStation(), "图纸" + Guid.NewGuid().ToString("N"), out doc);
            Assert.True(bll.DeleteDocument(image.VisioID));
            Assert.Null(bll.SelectVisioById(image.VisioID));
            Assert.Equal(0L, Convert.ToInt64(Issue8.Scalar("SELECT COUNT(*) FROM {0} WHERE VisioID='{1}'", Issue8.Table("导线"), image.VisioID)));
        }

        [Fact]
        public void AStationIsDeletedWithItsDrawings()
        {
            string stationId = Issue8.NewStation();
            Document doc;
            VisioImage first = Issue8.SavedDrawing(stationId, "图纸" + Guid.NewGuid().ToString("N"), out doc);
            VisioImage second = Issue8.SavedDrawing(stationId, "图纸" + Guid.NewGuid().ToString("N"), out doc);
            Assert.True(bll.DeleteDocumentByStation(stationId));
            Assert.False(new SubStationDAL().ExistByID(stationId));
            Assert.Null(bll.SelectVisioById(first.VisioID));
            Assert.Null(bll.SelectVisioById(second.VisioID));
            Assert.Empty(bll.GetVisioImageTreeView().Select("ID='" + stationId + "'"));
        }

        [Fact]
        public void ANewStationIsCreatedAndAnEmptyOrDuplicateNameIsRefused()
        {
            string stationId = Issue8.NewStation();
            string existing = new SubstationBLL().GetAllSubstations().Single(s => s.StationID == stationId).StationName;
            FrmNewSubstation frm = new FrmNewSubstation();
            Assert.Equal(new[] { "请输入变电站名称." }, Issue8.Call(frm, "reOk_Click"));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtSubstation.Text = existing;
            Assert.Equal(new[] { "该变电站名称已存在." }, Issue8.Call(frm, "reOk_Click"));
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.txtSubstation.Text = existing + "新";
            Assert.Empty(Issue8.Call(frm, "reOk_Click"));
            Assert.Equal(DialogResult.OK, frm.DialogResult);

            // CreateSubstation creates the station named in the dialog
            Assert.True(new SubstationBLL().CreateSubstation(frm.txtSubstation.Text));
            Assert.True(new SubstationBLL().IsExistSubstation(existing + "新"));
        }
    }
}
