/*
 * Checks the emend-log data access against the live database: insert, lookup by GUID, by generated
 * ID and by raw condition, update, delete, and the split between delete entries and the other
 * entries of one drawing. It also checks the overloads that run on a caller's DbTransaction.
 * NewLog builds an entry for a given drawing id and operation type with a fixed timestamp, so a
 * read-back LogDate can be compared for exact equality.
 */
using System;
using System.Data.Common;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class EmendLogDALTests
    {
        private readonly EmendLogDAL dal = new EmendLogDAL();

        private static EmendLogInfo NewLog(string visioID, string operationType)
        {
            return new EmendLogInfo
            {
                GUID = Guid.NewGuid().ToString(),
                ShapeName = "T1",
                OperationType = operationType,
                Operator = "admin",
                LogDate = new DateTime(2024, 1, 2, 3, 4, 5),
                VisioID = visioID,
                TableName = "Template1",
                EquipmentType = "变压器"
            };
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            EmendLogInfo log = NewLog(Guid.NewGuid().ToString(), "新增");
            dal.Insert(log);
            // The entry is built without an ID, so it is read back by GUID to learn the ID that
            // the ID-based calls below need.
            EmendLogInfo read = dal.SelectByGUID(log.GUID);
            Assert.Equal(log.LogDate, read.LogDate);
            Assert.True(dal.ExistByID(read.ID));
            Assert.Equal(log.GUID, dal.SelectByID(read.ID).GUID);
            // Conditions are passed as bare SQL text without a WHERE keyword.
            Assert.True(dal.ExistByCondition("GUID='" + log.GUID + "'"));

            log.ShapeName = "T2";
            dal.Update(log);
            Assert.Equal("T2", dal.FindByCondition("GUID='" + log.GUID + "'")[0].ShapeName);
            Assert.Contains(dal.SelectAll(), l => l.GUID == log.GUID);

            dal.DeleteByID(read.ID);
            Assert.False(dal.ExistByID(read.ID));
            // After deletion a GUID lookup returns null rather than throwing.
            Assert.Null(dal.SelectByGUID(log.GUID));
        }

        [Fact]
        public void DeleteEntriesAreKeptApartFromTheChanges()
        {
            string visioID = Guid.NewGuid().ToString();
            Assert.False(dal.CheckDeleteEmendLogExist(visioID));
            // Both entries share one drawing id and differ only in operation type.
            EmendLogInfo changed = NewLog(visioID, "修改"), deleted = NewLog(visioID, "删除");
            dal.Insert(changed);
            dal.Insert(deleted);

            Assert.True(dal.CheckDeleteEmendLogExist(visioID));
            // GetDeleteEmendLog returns only the 删除 entry and GetEmendLog only the other one, so
            // each list has exactly one element.
            Assert.Equal(deleted.GUID, Assert.Single(dal.GetDeleteEmendLog(visioID)).GUID);
            Assert.Equal(changed.GUID, Assert.Single(dal.GetEmendLog(visioID)).GUID);

            // DeleteEmendLog removes every entry of the drawing whatever its operation type, which
            // the empty condition search confirms.
            Assert.True(dal.DeleteEmendLog(visioID));
            Assert.Empty(dal.FindByCondition("VisioID='" + visioID + "'"));
        }

        [Fact]
        public void TransactionCommitsOrRollsBack()
        {
            string visioID = Guid.NewGuid().ToString();
            EmendLogInfo log = NewLog(visioID, "新增");
            // The transaction carries its own connection, which the using block disposes after the
            // rollback or commit.
            DbTransaction tx = DBHelper.CreateTransaction();
            using (DbConnection connection = tx.Connection)
            {
                dal.Insert(log, tx);
                // The uncommitted row is visible when the existence check runs on the same
                // transaction.
                Assert.True(dal.ExistByCondition("GUID='" + log.GUID + "'", tx));
                tx.Rollback();
            }
            // After the rollback the row is gone for a new connection.
            Assert.Null(dal.SelectByGUID(log.GUID));

            // The entry is inserted outside any transaction, and a delete committed on a
            // transaction then removes it.
            dal.Insert(log);
            tx = DBHelper.CreateTransaction();
            using (DbConnection connection = tx.Connection)
            {
                dal.DeleteEmendLog(visioID, tx);
                tx.Commit();
            }
            Assert.Null(dal.SelectByGUID(log.GUID));
        }
    }
}
