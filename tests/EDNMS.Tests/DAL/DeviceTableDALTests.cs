/*
 * Checks how device types become database tables. Synchronize registers a type and creates a table
 * with a "Template" name prefix, whose columns are ID, VisioID and VisioName followed by one per
 * stencil property. It records each property's value type and visibility in p_DevicePropertyDes
 * and lists list-type properties as drop-down fields. Later calls add, alter and drop columns, and
 * the shape log resolves a type to its table. The static helpers build the tower properties, run
 * raw SQL and tear a type down, and the drawing release test uses them too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("DeviceTables")]
    public class DeviceTableDALTests
    {
        private readonly DeviceTableDAL dal = new DeviceTableDAL();

        /// <summary>
        /// PropTypeDBInteger is what the tests read back as the ValueType column of
        /// p_DevicePropertyDes.
        /// </summary>
        internal static StencilPropertyInfo Prop(string name, PropType type, string dbType, int dbInteger)
        {
            return new StencilPropertyInfo { Name = name, PropType = type, PropTypeDBString = dbType, PropTypeDBInteger = dbInteger };
        }

        /// <summary>
        /// A text name, a list-type 型号 that turns into a drop-down field, and a numeric 长度.
        /// </summary>
        internal static List<StencilPropertyInfo> TowerProperties()
        {
            return new List<StencilPropertyInfo>
            {
                Prop("name", PropType.visPropTypeString, "DBString", 0),
                Prop("型号", PropType.visPropTypeListVar, "DBString", 0),
                Prop("长度", PropType.visPropTypeNumber, "DBNumber", 1)
            };
        }

        /// <summary>
        /// Each call gets the default Enterprise Library database and runs one statement outside
        /// any transaction; ExecuteScalar gives null when no row comes back and DBNull.Value for a
        /// NULL column.
        /// </summary>
        internal static object Scalar(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            return db.ExecuteScalar(db.GetSqlStringCommand(sql));
        }

        internal static void Exec(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(sql));
        }

        /// <summary>Drops the device table of a type and its registry, description and drop-down rows.</summary>
        internal static void DropDeviceType(string deviceType)
        {
            // GetTableName gives "" for an unknown type, as the failing-synchronize check shows,
            // so the DROP is skipped while the description and registry deletes still run; this
            // lets cleanup follow a Synchronize that threw.
            string tableId = new DeviceTableDAL().GetTableID(deviceType), tableName = new DeviceTableDAL().GetTableName(deviceType);
            if (tableName != "")
            {
                Exec("DROP TABLE IF EXISTS " + tableName);
            }
            Exec("DELETE FROM p_DevicePropertyDes WHERE TableID='" + tableId + "'");
            Exec("DELETE FROM p_DeviceTable WHERE DeviceType='" + deviceType + "'");
            Exec("DELETE FROM EDMDrpFieldSetting WHERE DEVICE_TYPE='" + deviceType + "'");
        }

        private static string[] Columns(string tableName)
        {
            // The names come back in table order, which the exact-array check depends on.
            return new DeviceTableDAL().GetTableByDeviceType(tableName).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        private static object Description(string tableId, string propertyName, string column)
        {
            return Scalar(string.Format("SELECT {0} FROM p_DevicePropertyDes WHERE TableID='{1}' AND PropertyName='{2}'", column, tableId, propertyName));
        }

        [Fact]
        public void CreateAddSynchronizeAndDeleteProperties()
        {
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), failing = "杆塔" + Guid.NewGuid().ToString("N");
            List<StencilPropertyInfo> properties = TowerProperties();
            try
            {
                // The property columns follow ID, VisioID and VisioName in list order, and 长度's
                // stored ValueType is its code 1.
                Assert.True(dal.Synchronize(deviceType, properties));
                string tableName = dal.GetTableName(deviceType), tableId = dal.GetTableID(deviceType);
                Assert.StartsWith("Template", tableName);
                Assert.Equal(tableName, dal.GetTableNameByTableId(tableId));
                Assert.Contains(dal.GetDeviceTables(), t => t.TableId == tableId && t.DeviceName == deviceType);
                Assert.Equal(new[] { "ID", "VisioID", "VisioName", "name", "型号", "长度" }, Columns(tableName));
                Assert.Equal(1, Convert.ToInt32(Description(tableId, "长度", "ValueType")));
                Assert.Equal(new[] { "型号" }, new DropdownList().GetDrpFieldName(deviceType).ToArray());

                // a new property becomes a new column
                Assert.True(dal.AddProperties(deviceType, properties, Prop("电压", PropType.visPropTypeString, "DBString", 0)));
                Assert.Contains("电压", Columns(tableName));

                // synchronizing alters two changed properties at once and adds the new one
                properties[1].InVisible = true;
                // The changed code and DB string are read back as ValueType 4, and 型号's new
                // InVisible flag is stored as true.
                properties[2].PropTypeDBInteger = 4;
                properties[2].PropTypeDBString = "Currency";
                properties.Add(Prop("容量", PropType.visPropTypeNumber, "DBNumber", 1));
                Assert.True(dal.Synchronize(deviceType, properties));
                Assert.Contains("容量", Columns(tableName));
                Assert.True(Convert.ToBoolean(Description(tableId, "型号", "InVisible")));
                Assert.Equal(4, Convert.ToInt32(Description(tableId, "长度", "ValueType")));

                // Updating switches 电压 to a numeric property, so its stored ValueType becomes 1.
                Assert.True(dal.UpdatePropeties(deviceType, properties, Prop("电压", PropType.visPropTypeNumber, "DBNumber", 1)));
                Assert.Equal(1, Convert.ToInt32(Description(tableId, "电压", "ValueType")));

                // Two of the three rows share ZJ-12, so two distinct values come back; their order
                // is not relied on, hence the sort.
                Exec(string.Format("INSERT INTO {0}(ID, 型号) VALUES ('1','ZJ-12'),('2','ZJ-12'),('3','NJ-15')", tableName));
                Assert.Equal(new[] { "NJ-15", "ZJ-12" }, dal.GetDevicePropertyValue(tableName, "型号").OrderBy(v => v).ToArray());
                Assert.Equal(3, dal.GetSearchDataFromView("SELECT * FROM " + tableName).Tables[0].Rows.Count);

                // deleting a property drops its column, in the caller's transaction
                DbTransaction tx = DBHelper.CreateTransaction();
                // The connection is taken before Commit because the finished transaction may no
                // longer expose it, yet it still has to be disposed.
                DbConnection connection = tx.Connection;
                Assert.True(dal.SynchronizeDelete(deviceType, "电压", tx));
                tx.Commit();
                connection.Dispose();
                Assert.DoesNotContain("电压", Columns(tableName));
                Assert.Null(Description(tableId, "电压", "ValueType"));
                // An unknown type gives false instead of throwing, even with no transaction.
                Assert.False(dal.SynchronizeDelete("无此设备" + Guid.NewGuid().ToString("N"), "电压", null));

                // a table that cannot be made (a property named like its key column) fails and leaves no table row
                List<StencilPropertyInfo> withKey = TowerProperties();
                withKey.Add(Prop("ID", PropType.visPropTypeString, "DBString", 0));
                // ThrowsAny also accepts derived exception types, so the test does not depend on
                // which one the failed create raises.
                Assert.ThrowsAny<Exception>(() => dal.Synchronize(failing, withKey));
                Assert.Equal("", dal.GetTableName(failing));
            }
            finally
            {
                // Both types are dropped even after a failed assertion; the failing one has no
                // table, so only its leftover rows are deleted.
                DropDeviceType(deviceType);
                DropDeviceType(failing);
            }
        }

        [Fact]
        public void ShapeLogKnowsTheTableOfAShapeType()
        {
            string deviceType = "开关" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(dal.Synchronize(deviceType, TowerProperties()));
                ShapeLogBLL log = new ShapeLogBLL();
                ShapeLogInfo shape = new ShapeLogInfo { ShapeType = deviceType, ShapeID = "Sheet.5", ShapeGuid = Guid.NewGuid().ToString() };
                log.AddLog(shape);
                // After AddLog, the type's entry in ShapeTypeCollection carries the table
                // Synchronize made, and the shape is found again by type and shape ID as the same
                // instance.
                Assert.Equal(dal.GetTableName(deviceType), log.ShapeTypeCollection[deviceType].ShapeTableName);
                Assert.True(log.IsLogged(shape));
                Assert.Same(shape, log.GetShape(deviceType, "Sheet.5"));
                // A condition matching no type yields null rather than an empty table.
                Assert.Null(dal.GetDeviceTable("DeviceType='无此设备'"));
            }
            finally
            {
                DropDeviceType(deviceType);
            }
        }
    }
}
