/*
 * Exercises the dropdown-field data access against the live database. A device type has its
 * properties registered, and only the list-typed property becomes a dropdown field. Values are
 * then added to that field, read back by field id and as one joined string, and deleted. The
 * device type name gets a fresh GUID suffix so each run owns its rows, and the finally block
 * removes the field settings even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class DropdownListTests
    {
        private readonly DropdownList dal = new DropdownList();

        [Fact]
        public void FieldsAndValuesOfADeviceType()
        {
            // The GUID suffix makes the device type unique to this run, so the second registration
            // fails only because of this run's first one.
            string deviceType = "变压器" + Guid.NewGuid().ToString("N");
            List<StencilPropertyInfo> properties = new List<StencilPropertyInfo>
            {
                new StencilPropertyInfo { Name = "型号", PropType = PropType.visPropTypeListVar },
                new StencilPropertyInfo { Name = "名称", PropType = PropType.visPropTypeString }
            };
            try
            {
                Assert.True(dal.AddDropdownListField(deviceType, properties));
                // Registering the same device type again returns false, so a type's fields are
                // written only once.
                Assert.False(dal.AddDropdownListField(deviceType, properties));
                Assert.Equal(new[] { "型号" }, dal.GetDrpFieldName(deviceType).ToArray());
                Assert.Contains(deviceType, dal.GetDeviceNames());

                string fieldId = dal.GetDrpFieldId(deviceType, "型号");
                // A field id is a 36-character GUID string. A property that did not become a
                // dropdown field gives an empty string, not null.
                Assert.Equal(36, fieldId.Length);
                Assert.Equal("", dal.GetDrpFieldId(deviceType, "名称"));
                Assert.True(dal.AddFieldValue(fieldId, "S11-200"));
                Assert.True(dal.AddFieldValue(fieldId, "S11-400"));
                List<DropdownValueInfo> values = dal.GetFieldVlaueById(fieldId);
                Assert.Equal(new[] { "S11-200", "S11-400" }, values.Select(v => v.FieldValue).OrderBy(v => v).ToArray());
                Assert.All(values, v => Assert.Equal(fieldId, v.FiledId));
                // The joined value string separates values with ';'. It is sorted here because the
                // stored order is not part of the assertion.
                Assert.Equal(new[] { "S11-200", "S11-400" }, dal.GetDrpFieldVlaue(deviceType, "型号").Split(';').OrderBy(v => v).ToArray());

                Assert.True(dal.DeleteFieldValue(values.Single(v => v.FieldValue == "S11-200").FieldValueId));
                Assert.Equal("S11-400", dal.GetDrpFieldVlaue(deviceType, "型号"));
                // The remaining value is deleted here because the finally block only clears
                // EDMDrpFieldSetting rows.
                dal.DeleteFieldValue(values.Single(v => v.FieldValue == "S11-400").FieldValueId);
            }
            finally
            {
                DeviceTableDALTests.Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
            }
        }
    }
}
