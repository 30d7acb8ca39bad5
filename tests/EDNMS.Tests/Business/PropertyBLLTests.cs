/*
 * Tests how PropertyVOL writes property rows into a shape's custom-property section and how
 * PropertyBLL reads them back. It also tests how PropertyBLL adds or changes a property on a
 * stencil master, together with the device table, the drop-down field settings and the stencil
 * group record. Shapes are made with DeviceShape. Its DeviceName row, with sort key "000", is read
 * back as row 0, and it supplies DeviceName to every row read from that shape.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.VOL;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>
    /// xUnit does not run test classes in the same collection in parallel, so these tests do not
    /// overlap with other tests marked "DeviceTables".
    /// </summary>
    [Collection("DeviceTables")]
    public class PropertyBLLTests
    {
        private readonly PropertyBLL bll = new PropertyBLL();
        private readonly PropertyVOL vol = new PropertyVOL();

        /// <summary>A shape with a Prop.DeviceName row holding the device type, as the program's masters have.</summary>
        internal static Shape DeviceShape(Document doc, string deviceType)
        {
            // A plain rectangle on the first page; the DeviceName row is what makes it a device
            // shape.
            Shape shape = doc.Pages[1].DrawRectangle(1, 1, 2, 2);
            new PropertyVOL().Insert(shape, new StencilPropertyInfo { Name = "DeviceName", Value = deviceType, SortKey = "000" });
            return shape;
        }

        /// <summary>
        /// A variable-list property with the options S11 and S13, S11 selected, sort key "001" and
        /// hidden, so every field is checked when it is read back.
        /// </summary>
        private static StencilPropertyInfo Model()
        {
            return new StencilPropertyInfo
            {
                Name = "型号", Prompt = "设备型号", Format = "S11;S13", PropType = PropType.visPropTypeListVar,
                SortKey = "001", Value = "S11", InVisible = true
            };
        }

        private static string NewFolder()
        {
            // Each call makes a new empty folder under the temp path; the tests delete it in
            // finally.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void APropertyRowSavedIntoAShapeIsReadBackFromTheSavedDrawing()
        {
            string folder = NewFolder();
            try
            {
                Application app = new Application();
                Document doc = app.Documents.Add("");
                Shape shape = DeviceShape(doc, "变压器");
                Assert.True(vol.Save(shape, Model()));
                Assert.True(vol.Save(shape, new StencilPropertyInfo { Name = "长度", PropType = PropType.visPropTypeNumber, Value = "12.5", SortKey = "002" }));
                string file = Path.Combine(folder, "图.vsd");
                // The drawing is saved and closed, so the read-back goes through the file and not
                // through the open shape.
                doc.SaveAs(file);
                doc.Close();

                Shape read = app.Documents.OpenEx(file, 0).Pages[1].Shapes[1];
                List<StencilPropertyInfo> rows = bll.GetPropertyCollection(read);
                Assert.Equal(new[] { "DeviceName", "型号", "长度" }, rows.Select(r => r.Name).ToArray());
                // Row ids follow the order the rows were written in: DeviceName is 0, 型号 is 1, 长度
                // is 2.
                Assert.Equal(new[] { 0, 1, 2 }, rows.Select(r => r.PropRowID).ToArray());
                Assert.All(rows, r => Assert.Equal("变压器", r.DeviceName));

                StencilPropertyInfo model = bll.GetProperty(read, "型号");
                Assert.Equal("设备型号", model.Prompt);
                Assert.Equal("S11;S13", model.Format);
                Assert.Equal(PropType.visPropTypeListVar, model.PropType);
                Assert.Equal("001", model.SortKey);
                Assert.Equal("S11", model.Value);
                Assert.True(model.InVisible);
                // A list property maps to "DBString" and a number property to the integer of
                // PropTypeDB.DBNumber.
                Assert.Equal("DBString", model.PropTypeDBString);

                StencilPropertyInfo length = bll.GetProperty(read, "长度");
                Assert.Equal(PropType.visPropTypeNumber, length.PropType);
                Assert.Equal("12.5", length.Value);
                Assert.False(length.InVisible);
                Assert.Equal((int)PropTypeDB.DBNumber, length.PropTypeDBInteger);
                // A name with no row gives null instead of throwing.
                Assert.Null(bll.GetProperty(read, "容量"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void InsertRefusesAnExistingNameUpdateNeedsOneAndSaveChoosesByName()
        {
            Document doc = new Application().Documents.Add("");
            Shape shape = DeviceShape(doc, "开关");
            Assert.True(vol.Insert(shape, Model()));
            // Insert refuses a name the shape already has, and Update throws for a name it lacks.
            Assert.False(vol.Insert(shape, Model()));
            Assert.Throws<Exception>(() => vol.Update(shape, new StencilPropertyInfo { Name = "容量" }));

            StencilPropertyInfo changed = Model();
            changed.Prompt = "新型号";
            changed.PropType = PropType.visPropTypeString;
            // Save finds the existing row by name and updates it. It also fills PropRowID with 1
            // and DeviceName with the shape's type on the object passed in.
            Assert.True(vol.Save(shape, changed));
            Assert.Equal(1, changed.PropRowID);
            Assert.Equal("开关", changed.DeviceName);

            Dictionary<string, StencilPropertyInfo> byName = vol.GetPropertyDictionary(shape);
            // Two rows remain: DeviceName and the updated 型号.
            Assert.Equal(2, byName.Count);
            Assert.Equal("新型号", byName["型号"].Prompt);
            Assert.Equal(PropType.visPropTypeString, byName["型号"].PropType);

            Assert.True(vol.Delete(shape, "型号"));
            // A second delete of the same name returns false because the row is gone.
            Assert.False(vol.Delete(shape, "型号"));
            Assert.Equal("DeviceName", Assert.Single(bll.GetPropertyCollection(shape)).Name);
        }

        [Fact]
        public void EachFieldTypeNamesThePropTypeOfItsIndex()
        {
            // the form casts the selected index to PropType
            List<string> types = bll.GetPropertyFieldTypes();
            Assert.Equal(PropType.visPropTypeString, (PropType)types.IndexOf("String"));
            Assert.Equal(PropType.visPropTypeListFix, (PropType)types.IndexOf("Fixed List"));
            Assert.Equal(PropType.visPropTypeNumber, (PropType)types.IndexOf("Number"));
            Assert.Equal(PropType.visPropTypeBool, (PropType)types.IndexOf("Boolean"));
            Assert.Equal(PropType.visPropTypeListVar, (PropType)types.IndexOf("Variable List"));
            Assert.Equal(5, types.Count);
        }

        [Fact]
        public void AddAndModifyAPropertyOfAStencilMasterAndItsDeviceTable()
        {
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N");
            string group = "杆塔组" + Guid.NewGuid().ToString("N");
            string folder = NewFolder();
            string path = Path.Combine(folder, "Tower.vss");
            DeviceTableDAL deviceTables = new DeviceTableDAL();
            try
            {
                Application app = new Application();
                Document drawing = app.Documents.Add("");
                Shape shape = DeviceShape(drawing, deviceType);
                // The master gets its own "name" row, with sort key "001", besides DeviceName.
                vol.Insert(shape, new StencilPropertyInfo { Name = "name", SortKey = "001" });
                Document stencil = app.Documents.Add("");
                // The master is named after the device type, and AddProperty and ModifyProperty
                // are given that name.
                stencil.Masters.Drop(shape, 0, 0).Name = deviceType;
                stencil.SaveAs(path);
                stencil.Close();
                // The stencil is opened for editing so that AddProperty can save it.
                Assert.True(new StencilBLL().OpenStencileDocument(app, folder, "Tower.vss"));

                Assert.Equal(deviceType + "：新增属性成功", bll.AddProperty(app, deviceType, group, "Tower.vss", Model(), path));
                // the stencil was saved, uploaded and opened again, docked and writable
                Shape master = app.Documents["Tower.vss"].Masters[deviceType].Shapes[1];
                Assert.Equal("设备型号", bll.GetProperty(master, "型号").Prompt);
                Assert.NotNull(new StencilDAL().SelectByDisplayName(group));
                // Adding the property also adds a column of that name to the type's device table,
                // and registers it as a drop-down field because it is a variable list.
                string tableName = deviceTables.GetTableName(deviceType);
                Assert.Contains("型号", deviceTables.GetTableByDeviceType(tableName).Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new[] { "型号" }, new DropdownList().GetDrpFieldName(deviceType).ToArray());

                // Adding the same name again returns the failure message, and an unknown master
                // returns error text rather than throwing.
                Assert.Equal(deviceType + "：新增属性失败", bll.AddProperty(app, deviceType, group, "Tower.vss", Model(), path));
                Assert.StartsWith("添加属性发生错误", bll.AddProperty(app, "无此模具", group, "Tower.vss", Model(), path));

                StencilPropertyInfo changed = Model();
                changed.PropType = PropType.visPropTypeNumber;
                Assert.Equal(deviceType + "：修改属性成功", bll.ModifyProperty(app, deviceType, group, "Tower.vss", changed, path));
                // The master is read again from the stencil's document after the modify.
                master = app.Documents["Tower.vss"].Masters[deviceType].Shapes[1];
                Assert.Equal(PropType.visPropTypeNumber, bll.GetProperty(master, "型号").PropType);
                // The device-table description row for 型号 now holds ValueType "1", after the
                // change to a number.
                Assert.Equal("1", Convert.ToString(DeviceTableDALTests.Scalar(string.Format(
                    "SELECT ValueType FROM p_DevicePropertyDes WHERE TableID='{0}' AND PropertyName='型号'", deviceTables.GetTableID(deviceType)))));
                // Modifying a name the master lacks returns error text rather than throwing.
                Assert.StartsWith("修改属性发生错误", bll.ModifyProperty(app, deviceType, group, "Tower.vss", new StencilPropertyInfo { Name = "容量" }, path));
            }
            finally
            {
                // Cleanup removes the device type's table and records, the group row of the
                // stencil and the temporary folder.
                DeviceTableDALTests.DropDeviceType(deviceType);
                DeviceTableDALTests.Exec("DELETE FROM TD_Stencils WHERE DISPLAYNAME='" + group + "'");
                Directory.Delete(folder, true);
            }
        }
    }
}
