/*
 * Round-trip test for VarParameterDAL: one entity with random GUID keys is inserted, looked up by
 * ID and by drawing id, updated, then deleted.
 */
using System;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class VarParameterDALTests
    {
        private readonly VarParameterDAL dal = new VarParameterDAL();

        [Fact]
        public void InsertFindUpdateDelete()
        {
            VarParameterInfo entity = new VarParameterInfo
            {
                ID = Guid.NewGuid().ToString(),
                VisioID = Guid.NewGuid().ToString(),
                AverageVoltage = 220.5m,
                DailyElectDegree = 1200m,
                MaxCurrentValue = 35.25m
            };
            Assert.False(dal.ExistByID(entity.ID));
            dal.Insert(entity);
            Assert.True(dal.ExistByID(entity.ID));
            Assert.Equal(220.5m, dal.SelectByID(entity.ID).AverageVoltage);
            // GetParametersByVisioID finds the row by its drawing id and, as the last assertion
            // shows, returns null once no row exists.
            Assert.Equal(entity.ID, dal.GetParametersByVisioID(entity.VisioID).ID);

            // Only DailyNoElectDegree changes, so the read below shows Update writes a field that
            // was not set at insert.
            entity.DailyNoElectDegree = 300m;
            dal.Update(entity);
            Assert.Equal(300m, dal.FindByCondition("VisioID='" + entity.VisioID + "'")[0].DailyNoElectDegree);
            Assert.Contains(dal.SelectAll(), v => v.ID == entity.ID);

            dal.DeleteByID(entity.ID);
            Assert.False(dal.ExistByID(entity.ID));
            Assert.Null(dal.GetParametersByVisioID(entity.VisioID));
        }
    }
}
