/*
 * Tests tower grouping. Rows in ednms_same_tower link a group id to tower shape GUIDs, and the
 * lookups join those rows with a tower table and VisioImageInfo to return tower names and
 * drawings. The table tests create a randomly named copy of Template3 and seed it with raw SQL
 * through Exec. Their finally blocks drop the copy and remove the rows they added. The last test
 * goes through SameTowerBLL, which finds the tower table in p_DeviceTable by device type.
 */
using System;
using System.Collections.Generic;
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
    public class SameTowerDALTests
    {
        private readonly SameTowerDAL dal = new SameTowerDAL();

        private static string NewId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Runs raw SQL through a new Enterprise Library Database built from the default
        /// configuration.
        /// </summary>
        private static void Exec(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand(sql));
        }

        [Fact]
        public void InsertFindAndDeleteGroupMembers()
        {
            string group = NewId(), a = NewId(), b = NewId();
            // The third argument is a fresh id each time. The lookups below use only the group id
            // and the tower id.
            Assert.True(dal.InsertSameTower(group, a, NewId()));
            Assert.True(dal.InsertSameTower(group, b, NewId()));
            Assert.Equal(group, dal.FindGroupID(a));
            Assert.Equal(new[] { a, b }.OrderBy(x => x), dal.GetGroupTowers(group).OrderBy(x => x));

            Assert.True(dal.DeleteSameTower(a));
            // A tower with no group gives string.Empty, not null.
            Assert.Equal(string.Empty, dal.FindGroupID(a));

            DbTransaction tx = DBHelper.CreateTransaction();
            DbConnection connection = tx.Connection;
            // The transaction overload returns true, but after the rollback b is found in the
            // group again. Only the committed delete empties the group.
            Assert.True(dal.DeleteSameTower(b, tx));
            tx.Rollback();
            connection.Dispose();
            Assert.Equal(group, dal.FindGroupID(b));

            tx = DBHelper.CreateTransaction();
            connection = tx.Connection;
            Assert.True(dal.DeleteSameTower(b, tx));
            tx.Commit();
            connection.Dispose();
            Assert.Empty(dal.GetGroupTowers(group));
        }

        [Fact]
        public void TowersOfAGroupAndOtherTowersOfShownDrawings()
        {
            string table = "T_Tower_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string group = NewId(), v1 = NewId(), v2 = NewId(), gone = NewId();
            string s1 = NewId(), s2 = NewId(), s3 = NewId(), s4 = NewId();
            Exec("CREATE TABLE " + table + " LIKE Template3");   // the seeded tower table; the groups are in ednms_same_tower
            // Only v1 and v2 are registered as drawings. The gone id has no row in VisioImageInfo.
            Exec(string.Format("INSERT INTO VisioImageInfo(VisioID, VisioName) VALUES ('{0}','图1'),('{1}','图2')", v1, v2));
            try
            {
                // Placeholders 5 to 7 are the drawing ids: s1 and s3 sit on v1, s2 on v2, and s4
                // on the unregistered gone id.
                Exec(string.Format("INSERT INTO {0}(ID, EquipGuid, TowerName, VisioName, VisioID) VALUES (UUID(),'{1}','杆1','图1','{5}'),(UUID(),'{2}','杆2','图2','{6}'),(UUID(),'{3}','杆3','图1','{5}'),(UUID(),'{4}','杆4','图0','{7}')",
                    table, s1, s2, s3, s4, v1, v2, gone));
                // s3 is left out of the group.
                foreach (string s in new[] { s1, s2, s4 }) dal.InsertSameTower(group, s, NewId());

                // All three grouped towers come back, s4 included, so an unregistered drawing does
                // not drop a tower from this lookup.
                List<SameTowerInfo> towers = dal.FindGroupTowers(table, group, s1, null);
                Assert.Equal(3, towers.Count);
                SameTowerInfo t2 = towers.Single(t => t.ShapeGUID == s2);
                Assert.Equal("杆2", t2.TowerName);
                Assert.Equal("图2", t2.VisioName);
                Assert.Equal(v2, t2.VisioID);

                // the group branch binds the group id, and each tower keeps its own drawing; s4's drawing is not shown
                SameTowerInfo other = Assert.Single(dal.FindOtherTower(table, group, s1, v1));
                // Starting from s1 on v1, the grouped lookup leaves out s1 itself and s4. Only s2
                // remains, reported with its own drawing v2.
                Assert.Equal(s2, other.ShapeGUID);
                Assert.Equal(v2, other.VisioID);

                // An empty group id takes the ungrouped branch, which returns the other tower on
                // the same drawing v1. That tower is s3, even though s3 is in no group.
                other = Assert.Single(dal.FindOtherTower(table, "", s1, v1));
                Assert.Equal(s3, other.ShapeGUID);
                Assert.Equal(v1, other.VisioID);
            }
            finally
            {
                Exec("DROP TABLE " + table);
                Exec("DELETE FROM ednms_same_tower WHERE GROUPID='" + group + "'");
                Exec(string.Format("DELETE FROM VisioImageInfo WHERE VisioID IN ('{0}','{1}')", v1, v2));
            }
        }

        [Fact]
        public void TheBusinessLayerFindsTheTowerTableOfTheDeviceType()
        {
            string table = "T_Tower_" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string deviceType = "杆塔" + Guid.NewGuid().ToString("N"), tableId = NewId(), v1 = NewId();
            string s1 = NewId(), s2 = NewId();
            // registered as the device type's table, laid out as the seeded tower table
            Exec("CREATE TABLE " + table + " LIKE Template3");
            // Registering the copy under the device type in p_DeviceTable is what lets the
            // business layer find the table.
            Exec(string.Format("INSERT INTO p_DeviceTable(TableID, TableName, DeviceType) VALUES ('{0}','{1}','{2}')", tableId, table, deviceType));
            Exec(string.Format("INSERT INTO VisioImageInfo(VisioID, VisioName) VALUES ('{0}','图1')", v1));
            try
            {
                Exec(string.Format("INSERT INTO {0}(ID, EquipGuid, TowerName, VisioName, VisioID) VALUES (UUID(),'{1}','杆1','图1','{3}'),(UUID(),'{2}','杆2','图1','{3}')", table, s1, s2, v1));
                SameTowerBLL bll = new SameTowerBLL();
                // SetSameTower uses the first tower's GUID as the group id, so s2's group id
                // equals s1.
                Assert.True(bll.SetSameTower(s1, s2, deviceType));
                Assert.Equal(s1, dal.FindGroupID(s2));
                // A lookup started from s2 returns both towers, and FindOtherTower from s1 on v1
                // returns only s2.
                Assert.Equal(2, bll.FindGroupTowers(s2, deviceType).Count);
                Assert.Equal(s2, Assert.Single(bll.FindOtherTower(s1, deviceType, v1)).ShapeGUID);

                // Cancelling by s1 also clears s2's group, so the group lookup from s2 is then
                // empty.
                Assert.True(bll.CancelSameTower(s1));
                Assert.Equal(string.Empty, dal.FindGroupID(s2));
                Assert.Empty(bll.FindGroupTowers(s2, deviceType));
            }
            finally
            {
                Exec("DROP TABLE " + table);
                Exec("DELETE FROM p_DeviceTable WHERE TableID='" + tableId + "'");
                Exec("DELETE FROM VisioImageInfo WHERE VisioID='" + v1 + "'");
            }
        }
    }
}
