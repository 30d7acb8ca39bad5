using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using Microsoft.Practices.EnterpriseLibrary.Data;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using Visio = Microsoft.Office.Interop.Visio;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]   // uses Portal.gc and the program's windows: runs apart from the parallel tests
    public class TmpE2E11 : IDisposable
    {
        private readonly GlobalControl previous = Portal.gc;
        private readonly string templateId = Guid.NewGuid().ToString();
        private readonly string root = Path.Combine(Path.GetTempPath(), "EDNMS-" + Guid.NewGuid().ToString("N"));
        private MainForm form;

        /// <summary>
        /// The admin signed in (as Portal.StartLogin leaves it), a working folder of the test's own and a default
        /// template of two shapes, which the main window opens as its new drawing.
        /// </summary>
        public TmpE2E11()
        {
            Portal.gc = new GlobalControl();
            Portal.gc.gUserTempRootPath = root;
            Portal.gc.gStencileFileBasePath = Path.Combine(root, "Stencils");
            Portal.gc.gVisioTemplateFilePath = Path.Combine(root, "Drawing.vsd");
            Directory.CreateDirectory(Portal.gc.gStencileFileBasePath);
            Portal.gc.SignIn(new LoginBLL().Login("admin", "admin"));

            Visio.Document template = new Visio.Application().Documents.Add("");
            template.Pages[1].DrawRectangle(1, 1, 3, 2).Text = "1#变压器";
            template.Pages[1].DrawRectangle(4, 1, 6, 2).Text = "出线开关";
            string file = Path.Combine(root, "template.vsd");
            template.SaveAs(file);
            Database db = DatabaseFactory.CreateDatabase();
            var insert = db.GetSqlStringCommand("INSERT INTO TemplateInfo (TemplateID, TemplateName, IsDefault, TemplateContent) VALUES (@ID, @Name, 1, @Content)");
            db.AddInParameter(insert, "ID", System.Data.DbType.String, templateId);
            db.AddInParameter(insert, "Name", System.Data.DbType.String, "测试模板");
            db.AddInParameter(insert, "Content", System.Data.DbType.Binary, File.ReadAllBytes(file));
            db.ExecuteNonQuery(insert);
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed)
            {
                form.Dispose();
            }
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand("DELETE FROM TemplateInfo WHERE TemplateID = '" + templateId + "'"));
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
            Portal.gc = previous;
        }


        [Fact]
        public void LineLossFromTheMenu()
        {
            form = new MainForm(); Portal.gc.MainDialog = form; form.Show(); Application.DoEvents();
            Visio.Page page = form.VisDocument.Pages[1];
            string[] shapes = Issue11E2E.Line(page);
            form.VisWindow.DeselectAll();
            foreach (Visio.Shape s in page.Shapes) if (s.get_CellExistsU("Prop.EquipGuid", 0) != 0) form.VisWindow.Select(s, (short)Visio.VisSelectArgs.visSelect);
            new VisioImageBLL().SaveSearchResult(MELNEMEX.Framework.Commons.NetworkUtil.GetLocalIP(), form.VisWindow);
            var msgs = Issue11.Modal(() => typeof(MainForm).GetMethod("LineLossManage_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
            Console.Error.WriteLine("MSGS: " + string.Join("|", msgs));
            FrmLineLossOption opt = Application.OpenForms.OfType<FrmLineLossOption>().Single();
            Console.Error.WriteLine("LINES: " + string.Join("|", Issue11.Field<ListView>(opt, "WYP4zW81e3").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text)));
            Console.Error.WriteLine("FORMERS: " + string.Join("|", Issue11.Field<ListView>(opt, "yJn4Z8eXc6").Items.Cast<ListViewItem>().Select(i => i.Text)));
            opt.Close();
        }
    }

    internal static class Issue11E2E
    {
        internal static string[] Line(Visio.Page page)
        {
            Visio.Shape source = D(page.DrawRectangle(1, 1, 2, 2), "WP535K00F0T0N00H1A0000000000", "变电站", "开关", "", "", "0", "0");
            Visio.Shape former = D(page.DrawRectangle(5, 1, 6, 2), "WP535K00F0T0N00D0S0120500000", "线路", "变压器", "变压器", "S11-E2E", "0", "400");
            Visio.Shape line = D(page.DrawLine(2, 1.5, 5, 1.5), "WP535K00F0T0N00D0S0110500000", "线路", "导线", "导线", "LGJ-E2E", "2", "0");
            line.get_CellsU("BeginX").GlueTo(source.get_CellsU("PinX"));
            line.get_CellsU("EndX").GlueTo(former.get_CellsU("PinX"));
            return null;
        }
        static Visio.Shape D(Visio.Shape shape, string code, string position, string equipType, string type, string spec, string length, string capacity)
        {
            string[] data = { "EquipTypeCode", code, "EquipGuid", Guid.NewGuid().ToString(), "Position", position, "LocationName", position,
                              "EquipType", equipType, "EquipCategory", "10kV", "Type", type, "Name", "1", "Spec", spec, "Length", length, "Capacity", capacity, "PowerCutForm", "", "IsOutgoingLine", "", "IsPowerSource", "", "FromNodeName", "", "ToNodeName", "", "FromPowerChangePointName", "", "ToPowerChangePointName", "" };
            for (int i = 0; i < data.Length; i += 2) { shape.AddNamedRow((short)Visio.VisSectionIndices.visSectionProp, data[i], 0); VisioLibrary.VisioUtility.SetShapeProperty(shape, data[i], data[i + 1]); }
            return shape;
        }
    }
}
