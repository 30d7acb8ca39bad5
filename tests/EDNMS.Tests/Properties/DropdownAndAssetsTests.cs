/*
 * Drives two settings forms end to end against the database. FrmDropdownList edits the list values
 * of a device type's list-variable field, which DropdownListBLL then writes into a shape's Format
 * cell. FrmAssetsConfig moves device types between the unsummed and summed lists, and OK stores
 * the summed set. Each test creates rows under a GUID-suffixed device type and removes them in
 * finally, and the summed configuration is read first so it can be put back.
 */
using System;
using System.Collections.Generic;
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
    [Collection("DeviceTables")]
    public class DropdownAndAssetsTests
    {
        [Fact]
        public void DropdownValuesAddedAndDeletedInTheFormReachTheShapesList()
        {
            string deviceType = "配变" + Guid.NewGuid().ToString("N");
            // Registers one list-variable field, 型号, for the new device type.
            new DropdownList().AddDropdownListField(deviceType, new List<StencilPropertyInfo> { new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar } });
            try
            {
                using (FrmDropdownList frm = new FrmDropdownList())
                {
                    frm.Show();
                    ComboBox types = UiTest.Field<ComboBox>(frm, "comboBox");
                    ListView fields = UiTest.Field<ListView>(frm, "lvItems"), values = UiTest.Field<ListView>(frm, "lvSelected");
                    TextBox value = UiTest.Field<TextBox>(frm, "txtValue");
                    // Picking the type fills the field list with its fields.
                    types.SelectedItem = deviceType;
                    Assert.Equal(new[] { "型号" }, PropertyHelpers.Texts(fields));

                    // an empty value is refused and adds nothing
                    Assert.Equal(new[] { "请选择属性并输入下拉列表值！" }, UiTest.Modal(() => UiTest.Call(frm, "copyButton_Click")));
                    Assert.Empty(values.Items);
                    Assert.False(frm.IsModified);

                    foreach (string v in new[] { "S11-200", "S13-400" })
                    {
                        value.Text = v;
                        UiTest.Call(frm, "copyButton_Click");
                    }
                    // Sorted first, as the list's order is not asserted.
                    Assert.Equal(new[] { "S11-200", "S13-400" }, PropertyHelpers.Texts(values).OrderBy(v => v));
                    PropertyHelpers.Select(values, "S11-200");
                    // cancelButton_Click removes the selected value from the list and marks the
                    // form modified.
                    UiTest.Call(frm, "cancelButton_Click");
                    Assert.Equal(new[] { "S13-400" }, PropertyHelpers.Texts(values));
                    Assert.True(frm.IsModified);
                }

                // what MainForm.onManageDropdownList then does to each shape with a data source
                Shape shape = PropertyBLLTests.DeviceShape(new Microsoft.Office.Interop.Visio.Application().Documents.Add(""), deviceType);
                new PropertyVOL().Insert(shape, new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar, Format = "旧" });
                // Only S13-400 is left after the deletion, so it replaces the old format 旧.
                new DropdownListBLL().UpdateDropdownListValue(shape);
                Assert.Equal("S13-400", VisioUtility.GetShapeCellValue(shape, "Prop.型号.Format"));
            }
            finally
            {
                // Values go first: their field ids are found through the settings rows deleted
                // next.
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldValue WHERE FIELD_ID IN (SELECT FIELD_ID FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "')");
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            }
        }

        [Fact]
        public void AssetsConfigurationIsStoredAndShownAgain()
        {
            string deviceType = "电缆" + Guid.NewGuid().ToString("N"), tableId = Guid.NewGuid().ToString();
            AssetsConfigBLL bll = new AssetsConfigBLL();
            // The summed set before the test, put back in finally.
            List<string> before = bll.GetSumConfig();
            DeviceTableDALTests.Exec(string.Format("INSERT INTO p_DeviceTable(TableID,TableName,DeviceType) VALUES('{0}','TemplateT9','{1}')", tableId, deviceType));
            // a device type whose name begins the first's, listed after it (table ids in order)
            string shorter = deviceType.Substring(0, deviceType.Length - 1), shorterId = tableId.Substring(0, 35) + "~";
            DeviceTableDALTests.Exec(string.Format("INSERT INTO p_DeviceTable(TableID,TableName,DeviceType) VALUES('{0}','TemplateT8','{1}')", shorterId, shorter));
            try
            {
                using (FrmAssetsConfig frm = new FrmAssetsConfig())
                {
                    frm.Show();
                    ListView devices = UiTest.Field<ListView>(frm, "lstDevice"), sum = UiTest.Field<ListView>(frm, "lstSum");
                    Assert.Contains(shorter, PropertyHelpers.Texts(devices));
                    // Select finds the first item beginning with the text; shorter does not begin
                    // with deviceType, so only deviceType can be picked.
                    PropertyHelpers.Select(devices, deviceType);
                    UiTest.Call(frm, "btnAdd_Click");
                    // Added to the summed list, it leaves the device list.
                    Assert.Null(devices.FindItemWithText(deviceType));
                    UiTest.Call(frm, "btnOK_Click");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                }
                Assert.Contains(deviceType, bll.GetSumConfig());
                // OK also updates the shared list in Portal.gc.gShapes.
                Assert.Contains(deviceType, Portal.gc.gShapes);

                using (FrmAssetsConfig frm = new FrmAssetsConfig())
                {
                    frm.Show();
                    ListView sum = UiTest.Field<ListView>(frm, "lstSum");
                    // A new form lists the stored summed set in the same order.
                    Assert.Equal(bll.GetSumConfig(), PropertyHelpers.Texts(sum));
                    PropertyHelpers.Select(sum, deviceType);
                    UiTest.Call(frm, "btnRemove_Click");
                    UiTest.Call(frm, "btnOK_Click");
                }
                Assert.DoesNotContain(deviceType, bll.GetSumConfig());
            }
            finally
            {
                bll.ChangeSumConfig(before);
                DeviceTableDALTests.Exec("DELETE FROM p_DeviceTable WHERE TableID IN ('" + tableId + "','" + shorterId + "')");
            }
        }
    }
}
