/*
 * Exercises hourly degree rows keyed by drawing ID and hour: insert, lookup, count, find and
 * delete by condition, delete of a whole drawing, and an update confined to its own hour.
 */
using System;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class DegreeParameterDALTests
    {
        private readonly DegreeParameterDAL dal = new DegreeParameterDAL();

        private DegreeParameterInfo Hour(string visioID, int hour, decimal elect)
        {
            // NoElectDegree is half of ElectDegree, e.g. 10m gives 5m.
            return new DegreeParameterInfo { VisioID = visioID, LogTime = hour, ElectDegree = elect, NoElectDegree = elect / 2 };
        }

        [Fact]
        public void InsertFindAndCountTheHoursOfADrawing()
        {
            string visioID = Guid.NewGuid().ToString();
            dal.Insert(Hour(visioID, 1, 10m));
            dal.Insert(Hour(visioID, 2, 20m));

            Assert.True(dal.ExistByID(visioID, 2));
            Assert.False(dal.ExistByID(visioID, 3));
            Assert.Equal(20m, dal.SelectByID(visioID, 2).ElectDegree);
            Assert.Equal(2, dal.GetCountByVisioID(visioID));
            Assert.Equal(2, dal.GetHourElectDegree(visioID).Count);
            // FindByCondition and DeleteByCondition take a raw WHERE fragment, here hour 1 of this
            // drawing.
            Assert.Single(dal.FindByCondition("VisioID='" + visioID + "' AND LogTime=1"));

            Assert.True(dal.DeleteByCondition("VisioID='" + visioID + "' AND LogTime=1"));
            Assert.Equal(1, dal.GetCountByVisioID(visioID));
            // DeleteByID takes only the drawing ID and removes every hour left, bringing the count
            // to zero.
            dal.DeleteByID(visioID);
            Assert.Equal(0, dal.GetCountByVisioID(visioID));
        }

        [Fact]
        public void UpdateChangesOnlyItsOwnHour()
        {
            string visioID = Guid.NewGuid().ToString();
            dal.Insert(Hour(visioID, 1, 10m));
            dal.Insert(Hour(visioID, 2, 20m));

            // The update is keyed by drawing ID and hour, so hour 1 keeps 10.
            dal.Update(Hour(visioID, 2, 25m));

            Assert.Equal(25m, dal.SelectByID(visioID, 2).ElectDegree);
            Assert.Equal(10m, dal.SelectByID(visioID, 1).ElectDegree);
            dal.DeleteByID(visioID);
        }
    }
}
