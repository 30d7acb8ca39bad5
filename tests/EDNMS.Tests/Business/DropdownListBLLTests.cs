/*
 * Tests, against the database and a live Visio application, how drop-down values are stored for
 * each device type and then written into the option lists of a shape's properties. Each test
 * builds a device type from a prefix plus a fresh GUID, so its rows cannot clash with other runs.
 * It registers the drop-down fields through DropdownList.AddDropdownListField before it adds any
 * value through DropdownListBLL. The finally blocks then delete the rows the test wrote, matching
 * them by that device type.
 */
using System;
using System.Collections.Generic;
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
    public class DropdownListBLLTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets its own
        /// DropdownListBLL.
        /// </summary>
        private readonly DropdownListBLL bll = new DropdownListBLL();

        [Fact]
        public void TheValuesOfAVariableListPropertyBecomeItsOptions()
        {
            // The "N" format writes the GUID as 32 hex digits with no dashes, so the type is the
            // prefix followed by those digits.
            string deviceType = "变压器" + Guid.NewGuid().ToString("N");
            try
            {
                // drop-down fields 型号 and 名称 of the device type; on the shape 名称 is a plain string
                new DropdownList().AddDropdownListField(deviceType, new List<StencilPropertyInfo>
                {
                    new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar },
                    new StencilPropertyInfo { Name = "名称", PropType = PropType.visPropTypeListVar }
                });
                Assert.True(bll.AddFieldValue(deviceType, "型号", "S11-200"));
                Assert.True(bll.AddFieldValue(deviceType, "型号", "S11-400"));
                Assert.True(bll.AddFieldValue(deviceType, "名称", "1#主变"));
                // The values are sorted before they are compared because the test does not rely on
                // the order GetDrpFieldValue returns them in.
                Assert.Equal(new[] { "S11-200", "S11-400" }, bll.GetDrpFieldValue(deviceType, "型号").Select(v => v.FieldValue).OrderBy(v => v).ToArray());

                // DeviceShape gives the rectangle a Prop.DeviceName row that holds deviceType,
                // which ties the shape to the values stored above.
                Shape shape = PropertyBLLTests.DeviceShape(new Application().Documents.Add(""), deviceType);
                PropertyVOL vol = new PropertyVOL();
                // The format "旧" is an option list that the update is expected to replace.
                vol.Insert(shape, new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar, Format = "旧" });
                vol.Insert(shape, new StencilPropertyInfo { Name = "相别", PropType = PropType.visPropTypeListVar, Format = "A;B;C" });
                vol.Insert(shape, new StencilPropertyInfo { Name = "名称", PropType = PropType.visPropTypeString, Format = "" });

                // Traced through the asserts: 型号 has two stored values, so its Format becomes
                // "S11-200;S11-400" in some order. 相别 has no stored values and keeps "A;B;C". 名称
                // has a stored value, but it is a string property here, so its Format stays empty.
                bll.UpdateDropdownListValue(shape);

                Assert.Equal(new[] { "S11-200", "S11-400" }, VisioUtility.GetShapeCellValue(shape, "Prop.型号.Format").Split(';').OrderBy(v => v).ToArray());
                // a list without values keeps its options; a string property gets none
                Assert.Equal("A;B;C", VisioUtility.GetShapeCellValue(shape, "Prop.相别.Format"));
                Assert.Equal("", VisioUtility.GetShapeCellValue(shape, "Prop.名称.Format"));
            }
            finally
            {
                // Values are deleted before the field settings because the values are found
                // through the settings' FIELD_ID.
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldValue WHERE FIELD_ID IN (SELECT FIELD_ID FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "')");
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            }
        }

        [Fact]
        public void ValuesNeedAFieldAndATextAndDeletionAnId()
        {
            string deviceType = "开关" + Guid.NewGuid().ToString("N");
            try
            {
                new DropdownList().AddDropdownListField(deviceType, new List<StencilPropertyInfo>
                {
                    new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar }
                });
                // An empty text is refused even though the field exists.
                Assert.False(bll.AddFieldValue(deviceType, "型号", ""));
                // A name that was never registered as a drop-down field of the type is refused,
                // and nothing can be read under it.
                Assert.False(bll.AddFieldValue(deviceType, "无此属性", "ZW32"));
                Assert.Empty(bll.GetDrpFieldValue(deviceType, "无此属性"));

                Assert.True(bll.AddFieldValue(deviceType, "型号", "ZW32"));
                DropdownValueInfo value = Assert.Single(bll.GetDrpFieldValue(deviceType, "型号"));
                // An empty id is refused; the valid id comes from the single value that was read
                // back.
                Assert.False(bll.DeleteFieldValue(""));
                Assert.True(bll.DeleteFieldValue(value.FieldValueId));
                Assert.Empty(bll.GetDrpFieldValue(deviceType, "型号"));
            }
            finally
            {
                // Only the field setting is left to remove, because the test already deleted its
                // one value.
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            }
        }
    }
}
