/*
 * Drives the equipment data access across real device tables. Two device types are synchronized so
 * each gets its own table, and rows for two drawings are inserted into both. The test then checks
 * that batch inserts, renaming a drawing, removing its rows and pruning rows without symbol points
 * all act on every device table and follow the caller's commit or rollback. It uses helpers from
 * DeviceTableDALTests and shares their collection, and the finally block drops both device types.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using Xunit;

namespace EDNMS.Tests
{
    /// <summary>
    /// Test classes in the DeviceTables collection do not run in parallel, so the tables one class
    /// synchronizes are not changed by another class at the same time.
    /// </summary>
    [Collection("DeviceTables")]
    public class EquipmentDALTests
    {
        private readonly EquipmentDAL dal = new EquipmentDAL();

        /// <summary>
        /// The where text is inserted as raw SQL, so callers pass "1=1" to count all rows.
        /// </summary>
        private static int Count(string tableName, string where)
        {
            return Convert.ToInt32(DeviceTableDALTests.Scalar("SELECT COUNT(*) FROM " + tableName + " WHERE " + where));
        }

        /// <summary>
        /// Runs the action on a new transaction, then commits or rolls back as asked. The finally
        /// block disposes the connection, so an assertion thrown by the action still closes it, and
        /// in that case neither commit nor rollback is called first.
        /// </summary>
        private static void InTransaction(Action<DbTransaction> action, bool commit)
        {
            DbTransaction tx = DBHelper.CreateTransaction();
            DbConnection connection = tx.Connection;
            try
            {
                action(tx);
                if (commit) tx.Commit(); else tx.Rollback();
            }
            finally
            {
                connection.Dispose();
            }
        }

        [Fact]
        public void RowsOfADrawingAreRenamedAddedAndRemovedInEveryDeviceTable()
        {
            string type1 = "杆塔" + Guid.NewGuid().ToString("N"), type2 = "开关" + Guid.NewGuid().ToString("N");
            string v1 = Guid.NewGuid().ToString(), v2 = Guid.NewGuid().ToString();
            DeviceTableDAL tables = new DeviceTableDAL();
            try
            {
                tables.Synchronize(type1, DeviceTableDALTests.TowerProperties());
                tables.Synchronize(type2, DeviceTableDALTests.TowerProperties());
                string t1 = tables.GetTableName(type1), t2 = tables.GetTableName(type2);
                List<string> adds = new List<string>();
                foreach (string t in new[] { t1, t2 })
                {
                    // Each table gets one row per drawing, four statements in all.
                    adds.Add(string.Format("INSERT INTO {0}(ID,VisioID,VisioName,name) VALUES ('{1}','{2}','图1','杆1')", t, Guid.NewGuid(), v1));
                    adds.Add(string.Format("INSERT INTO {0}(ID,VisioID,VisioName,name) VALUES ('{1}','{2}','图2','杆2')", t, Guid.NewGuid(), v2));
                }
                // The batch is rolled back first, so the count stays 0. It is then committed, so
                // each table holds its 2 rows.
                InTransaction(tx => dal.ExecuteAddSql(adds, tx), false);
                Assert.Equal(0, Count(t1, "1=1"));
                InTransaction(tx => dal.ExecuteAddSql(adds, tx), true);
                Assert.Equal(2, Count(t1, "1=1"));
                // A statement naming a column that does not exist makes the batch throw, and the
                // exception passes out of InTransaction to ThrowsAny.
                Assert.ThrowsAny<Exception>(() => InTransaction(tx => dal.ExecuteAddSql(new List<string> { "INSERT INTO " + t1 + "(无此列) VALUES (1)" }, tx), true));

                // Renaming drawing v1 changes its row in both tables and leaves v2's row as it
                // was.
                InTransaction(tx => Assert.True(dal.RenameDeviceVisioName(v1, "新图1", tx)), true);
                Assert.Equal(1, Count(t1, "VisioName='新图1'"));
                Assert.Equal(1, Count(t2, "VisioName='新图1'"));
                Assert.Equal(1, Count(t2, "VisioName='图2'"));

                // The rolled-back removal leaves v1's rows, so t2 still counts 1. The committed
                // removal clears them from both tables.
                InTransaction(tx => Assert.True(dal.RemoveAllDevice(v1, tx)), false);
                Assert.Equal(1, Count(t2, "VisioID='" + v1 + "'"));
                InTransaction(tx => Assert.True(dal.RemoveAllDevice(v1, tx)), true);
                Assert.Equal(0, Count(t1, "VisioID='" + v1 + "'"));
                Assert.Equal(0, Count(t2, "VisioID='" + v1 + "'"));

                // a drawing whose devices still have symbol points keeps them
                string point = Guid.NewGuid().ToString();
                DeviceTableDALTests.Exec("INSERT INTO p_DeviceSymbolPoint(ID,VisioID) VALUES ('" + point + "','" + v2 + "')");
                // With the point present the call still returns true but removes nothing, so t1
                // keeps 1 row. Once the point is deleted, the repeated call empties both tables.
                InTransaction(tx => Assert.True(dal.DeleteNoUsedDevice(v2, tx)), true);
                Assert.Equal(1, Count(t1, "1=1"));
                DeviceTableDALTests.Exec("DELETE FROM p_DeviceSymbolPoint WHERE ID='" + point + "'");
                InTransaction(tx => Assert.True(dal.DeleteNoUsedDevice(v2, tx)), true);
                Assert.Equal(0, Count(t1, "1=1"));
                Assert.Equal(0, Count(t2, "1=1"));
            }
            finally
            {
                DeviceTableDALTests.DropDeviceType(type1);
                DeviceTableDALTests.DropDeviceType(type2);
            }
        }
    }
}
