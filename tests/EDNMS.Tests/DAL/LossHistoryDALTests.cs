/*
 * Covers the line-loss history data access: a full insert, read, update, condition search and
 * delete cycle, plus GetSearchData, which takes a complete WHERE clause instead of a bare
 * condition. NewHistory builds entries for a given drawing id with a fixed AddTime, so the value
 * read back compares exactly.
 */
using System;
using System.Data;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class LossHistoryDALTests
    {
        private readonly LossHistoryDAL dal = new LossHistoryDAL();

        private static LossHistoryInfo NewHistory(string visioID)
        {
            return new LossHistoryInfo
            {
                ID = Guid.NewGuid().ToString(),
                VisioID = visioID,
                LineLoss = 12.5,
                LossRate = "3.2%",
                AddTime = new DateTime(2024, 5, 6, 7, 8, 9),
                Operator = "admin",
                CalculateType = "JFG"
            };
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            LossHistoryInfo entity = NewHistory(Guid.NewGuid().ToString());
            Assert.False(dal.ExistByID(entity.ID));
            dal.Insert(entity);
            Assert.True(dal.ExistByID(entity.ID));
            LossHistoryInfo read = dal.SelectByID(entity.ID);
            // LineLoss is a double, and 12.5 is exactly representable, so plain equality holds.
            Assert.Equal(12.5, read.LineLoss);
            Assert.Equal(entity.AddTime, read.AddTime);

            entity.LossRate = "4.0%";
            dal.Update(entity);
            // FindByCondition takes bare SQL without WHERE.
            Assert.Equal("4.0%", dal.FindByCondition("VisioID='" + entity.VisioID + "'")[0].LossRate);
            Assert.Contains(dal.SelectAll(), h => h.ID == entity.ID);

            dal.DeleteByID(entity.ID);
            Assert.False(dal.ExistByID(entity.ID));
        }

        [Fact]
        public void SearchDataAppliesTheConditionOnce()
        {
            string visioID = Guid.NewGuid().ToString();
            dal.Insert(NewHistory(visioID));
            dal.Insert(NewHistory(visioID));

            // Unlike FindByCondition and DeleteByCondition, this call needs the WHERE keyword
            // inside the string. The two entries for one drawing give 2 rows.
            DataTable table = dal.GetSearchData(" WHERE VisioID='" + visioID + "'");
            Assert.Equal(2, table.Rows.Count);

            Assert.True(dal.DeleteByCondition("VisioID='" + visioID + "'"));
            // After the condition delete, the same search returns an empty table, not null.
            Assert.Equal(0, dal.GetSearchData(" WHERE VisioID='" + visioID + "'").Rows.Count);
        }
    }
}
