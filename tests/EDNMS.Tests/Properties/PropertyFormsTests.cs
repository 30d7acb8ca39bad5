/*
 * Tests FrmAddProperty, FrmEditProperty and FrmRefreshProperty through the main window's Visio
 * application. The constructor builds, in a separate Visio instance, a stencil file with one
 * master of a new device type carrying a 名称 property, and makes it the only stencil group. Each
 * form's Load opens that stencil, Open drops the master on the drawing once, and the tests check
 * what reaches the master, the saved file, the database and the dropped shape. Dispose removes the
 * shape, stencil, file and table rows and restores the stencil list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.UI;
using MELNEMEX.EDNMS.VOL;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>The property forms on the main window's Visio: a stencil (group) with one master of a new device type,
    /// and one shape of that master on the drawing shown.</summary>
    [Collection("DeviceTables")]
    public class PropertyFormsTests : IDisposable
    {
        /// <summary>
        /// GUID suffixes keep each instance's device type, group and stencil file apart; xUnit
        /// builds a new instance for each test, so each test gets its own.
        /// </summary>
        private readonly string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), group = "杆塔组" + Guid.NewGuid().ToString("N");
        private readonly string file = Guid.NewGuid().ToString("N") + ".vss";
        private readonly PropertyBLL bll = new PropertyBLL();
        private readonly Microsoft.Office.Interop.Visio.Application app;
        /// <summary>
        /// The stencil list before the test, restored in Dispose.
        /// </summary>
        private readonly List<StencilInfo> stencils = Portal.gc.gVisioImage.Stencils;
        /// <summary>
        /// The dropped shape, set by the first Open and deleted in Dispose.
        /// </summary>
        private Shape shape;

        public PropertyFormsTests()
        {
            // The main form is made only once, after an admin sign-in, and later instances reuse
            // it.
            if (Portal.gc.MainDialog == null)
            {
                Portal.gc.SignIn(new LoginUser { LoginName = "admin", UserName = "系统管理员" });
                Portal.gc.MainDialog = new MainForm();
            }
            app = Portal.gc.MainDialog.VisApplication;

            // The stencil is built in another Visio instance, then saved to the stencil folder for
            // the main one to open.
            Document stencil = new Microsoft.Office.Interop.Visio.Application().Documents.Add("");
            Shape model = PropertyBLLTests.DeviceShape(stencil, deviceType);
            new PropertyVOL().Insert(model, new StencilPropertyInfo { Name = "名称", SortKey = "001", Value = "杆" });
            // The master takes the device type as its name, which Master and Open look up.
            stencil.Masters.Drop(model, 0, 0).Name = deviceType;
            stencil.SaveAs(Path.Combine(Portal.gc.gStencileFileBasePath, file));
            Portal.gc.gVisioImage.Stencils = new List<StencilInfo> { new StencilInfo { DisplayName = group, StencilsName = file } };
        }

        public void Dispose()
        {
            if (shape != null) shape.Delete();
            Portal.gc.gVisioImage.Stencils = stencils;
            new StencilBLL().CloseStencileDocument(app, file);
            DeviceTableDALTests.DropDeviceType(deviceType);
            DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            DeviceTableDALTests.Exec("DELETE FROM TD_Stencils WHERE DISPLAYNAME='" + group + "'");
            File.Delete(Path.Combine(Portal.gc.gStencileFileBasePath, file));
        }

        /// <summary>
        /// The master's shape in the stencil as opened in the main Visio, so it is only found after
        /// a form's Load has opened the stencil.
        /// </summary>
        private Shape Master { get { return app.Documents[file].Masters[deviceType].Shapes[1]; } }

        /// <summary>Opens a form (its Load opens the stencil), drops the master once and picks the group.</summary>
        private T Open<T>() where T : Form, new()
        {
            T frm = new T();
            frm.Show();
            // Dropping needs the stencil open, hence after Show.
            if (shape == null) shape = app.ActiveDocument.Pages[1].Drop(app.Documents[file].Masters[deviceType], 3, 3);
            UiTest.Field<ComboBox>(frm, "cmbStencil").SelectedItem = group;
            return frm;
        }

        /// <summary>
        /// Moves the device master to the chosen list with btnAdd_Click and fills the form; sort
        /// key 3 is stored as 003, and the format holds two list values.
        /// </summary>
        private FrmAddProperty AddForm(string name, string type, string value)
        {
            FrmAddProperty frm = Open<FrmAddProperty>();
            PropertyHelpers.Select(UiTest.Field<ListView>(frm, "lstProperty"), deviceType);
            UiTest.Call(frm, "btnAdd_Click");
            UiTest.Field<TextBox>(frm, "txt_Name").Text = name;
            UiTest.Field<ComboBox>(frm, "cbx_ClassType").SelectedItem = type;
            UiTest.Field<TextBox>(frm, "TxtFormat").Text = "S11;S13";
            UiTest.Field<TextBox>(frm, "txt_Value").Text = value;
            UiTest.Field<TextBox>(frm, "txt_SortKey").Text = "3";
            UiTest.Field<TextBox>(frm, "TxtPrompt").Text = "设备型号";
            return frm;
        }

        [Fact]
        public void APropertyAddedInTheFormReachesMasterStencilDeviceTableListsAndDrawing()
        {
            using (FrmAddProperty frm = AddForm("型号", "Variable List", "S11"))
            {
                Assert.Equal(new[] { deviceType + "：新增属性成功\r\n" }, UiTest.Modal(() => UiTest.Call(frm, "Btn_AddProperty")));
                frm.Close();
            }
            // The row is read back from the master in the main Visio.
            StencilPropertyInfo row = bll.GetProperty(Master, "型号");
            Assert.Equal(new object[] { PropType.visPropTypeListVar, "S11", "003", "设备型号" }, new object[] { row.PropType, row.Value, row.SortKey, row.Prompt });
            // the stencil file was saved and uploaded
            Document saved = new Microsoft.Office.Interop.Visio.Application().Documents.OpenEx(Path.Combine(Portal.gc.gStencileFileBasePath, file), 0);
            Assert.NotNull(bll.GetProperty(saved.Masters[deviceType].Shapes[1], "型号"));
            Assert.NotNull(new StencilDAL().SelectByDisplayName(group));
            // the device table has the column, searched through DeviceTableBLL; the variable list is registered
            string table = new DeviceTableDAL().GetTableName(deviceType);
            DeviceTableBLL tables = new DeviceTableBLL();
            Assert.Contains("型号", tables.GetSearchDataFromView("SELECT * FROM " + table).Tables[0].Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // A grouped query on the new column returns the column and the count.
            Assert.Equal(new[] { "型号", "数量" }, tables.GetStatisticDataFromView("SELECT 型号, COUNT(*) AS 数量 FROM " + table + " GROUP BY 型号").Tables[0].Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "型号" }, new DropdownListBLL().GetDrpFieldName(deviceType));
            // RefreshProperty gave the drawing's shape of that master the new row
            Assert.Equal("S11", VisioUtility.GetShapeCellValue(shape, "Prop.型号"));
            Assert.Equal("杆", VisioUtility.GetShapeCellValue(shape, "Prop.名称"));
        }

        [Fact]
        public void BadInputIsRefusedWithItsMessageAndAddsNothing()
        {
            using (FrmAddProperty frm = AddForm("", "Number", "12"))
            {
                // a master goes back to the stencil's list even when that holds one whose name begins with its own
                ListView masters = UiTest.Field<ListView>(frm, "lstProperty"), chosen = UiTest.Field<ListView>(frm, "lstModel");
                ListViewItem longer = masters.Items.Add(deviceType + "乙");
                PropertyHelpers.Select(chosen, deviceType);
                UiTest.Call(frm, "btnRemove_Click");
                Assert.Empty(chosen.Items);
                // Removed again before selecting: Select takes the first item whose text begins
                // with the device type, which could be this one.
                masters.Items.Remove(longer);
                PropertyHelpers.Select(masters, deviceType);
                UiTest.Call(frm, "btnAdd_Click");

                TextBox name = UiTest.Field<TextBox>(frm, "txt_Name");
                // Each click shows one message and adds nothing. The checks run in order: empty
                // name, a name beginning with a digit, then a non-number value for a Number
                // property.
                Assert.Equal(new[] { "Please input the property name." }, UiTest.Modal(() => UiTest.Call(frm, "Btn_AddProperty")));
                name.Text = "1号";
                Assert.Equal(new[] { "The property name cannot start with a number." }, UiTest.Modal(() => UiTest.Call(frm, "Btn_AddProperty")));
                name.Text = "长度";
                UiTest.Field<TextBox>(frm, "txt_Value").Text = "十二";
                Assert.Equal(new[] { "The value must be a number." }, UiTest.Modal(() => UiTest.Call(frm, "Btn_AddProperty")));
                frm.Close();
            }
            // The master still holds only its properties from setup, and no device table was made
            // for the type.
            Assert.Equal(new[] { "DeviceName", "名称" }, bll.GetPropertyCollection(Master).Select(p => p.Name));
            Assert.Equal("", new DeviceTableDAL().GetTableName(deviceType));
        }

        [Fact]
        public void APropertyEditedInTheFormAndAMasterRowRefreshedReachTheDrawing()
        {
            using (FrmEditProperty frm = Open<FrmEditProperty>())
            {
                PropertyHelpers.Select(UiTest.Field<ListView>(frm, "lstMaster"), deviceType);
                PropertyHelpers.Select(UiTest.Field<ListView>(frm, "lstProperty"), "名称");
                Assert.Equal("杆", UiTest.Field<TextBox>(frm, "txt_Value").Text);
                // The sort key 001 set in the constructor is shown as 1.
                Assert.Equal("1", UiTest.Field<TextBox>(frm, "txt_SortKey").Text);
                UiTest.Field<TextBox>(frm, "TxtPrompt").Text = "杆号";
                // This radio button comes back as InVisible true on the shape.
                UiTest.Field<RadioButton>(frm, "RadGroupVisible").Checked = true;
                Assert.Equal(new[] { deviceType + "：修改属性成功" }, UiTest.Modal(() => UiTest.Call(frm, "Btn_ModifyProperty")));
                frm.Close();
            }
            Assert.Equal("杆号", bll.GetProperty(Master, "名称").Prompt);
            StencilPropertyInfo onShape = bll.GetProperty(shape, "名称");
            // The edit reached both the master and the dropped shape.
            Assert.Equal(new object[] { "杆号", true }, new object[] { onShape.Prompt, onShape.InVisible });

            // a row put into the master later reaches the shape through FrmRefreshProperty; the shape keeps its own format
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Format, "名称", "0.00");
            using (FrmRefreshProperty frm = Open<FrmRefreshProperty>())
            {
                // The row goes into the master after the form is open, then OK refreshes the one
                // dropped shape.
                new PropertyVOL().Insert(Master, new StencilPropertyInfo { Name = "高度", SortKey = "002", Value = "12" });
                Assert.Equal(new[] { "已刷新1个图元的属性。" }, UiTest.Modal(() => UiTest.Call(frm, "btnOK_Click")));
                frm.Close();
            }
            Assert.Equal("12", VisioUtility.GetShapeCellValue(shape, "Prop.高度"));
            Assert.Equal("0.00", bll.GetProperty(shape, "名称").Format);
        }
    }
}
