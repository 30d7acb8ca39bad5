/*
 * Tests the substation data access: insert, lookups by id and name, update and rename, and deletes
 * by id, with and without a transaction, and by condition. It also checks the lock holder reported
 * for a station's drawings and the business layer's duplicate-name rule. NewStation inserts a
 * station with a fresh GUID id and a name built from it, and asserts that the insert succeeded.
 */
using System;
using System.Data.Common;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class SubStationDALTests
    {
        private readonly SubStationDAL dal = new SubStationDAL();

        private SubstationInfo NewStation()
        {
            SubstationInfo info = new SubstationInfo();
            info.StationID = Guid.NewGuid().ToString();
            info.StationName = "变电站" + info.StationID;
            Assert.True(dal.Insert(info));
            return info;
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            SubstationInfo info = NewStation();
            Assert.True(dal.ExistByID(info.StationID));
            // Fresh GUIDs match no station, so both lookups must return false.
            Assert.False(dal.ExistByID(Guid.NewGuid().ToString()));
            Assert.True(dal.ExistByName(info.StationName));
            Assert.False(dal.ExistByName(Guid.NewGuid().ToString()));
            Assert.Equal(info.StationName, dal.SelectByID(info.StationID).StationName);
            Assert.Contains(dal.SelectAll(), s => s.StationID == info.StationID);

            info.StationName = info.StationName + "改";
            dal.Update(info);
            Assert.Equal(info.StationName, dal.SelectByID(info.StationID).StationName);
            // RenameSubstation changes only the name, which SelectByID then reflects.
            dal.RenameSubstation(info.StationID, "新名" + info.StationID);
            Assert.Equal("新名" + info.StationID, dal.SelectByID(info.StationID).StationName);

            dal.DeleteByID(info.StationID);
            Assert.False(dal.ExistByID(info.StationID));
            Assert.Null(dal.SelectByID(info.StationID));
        }

        [Fact]
        public void DeleteInATransactionAndByCondition()
        {
            SubstationInfo info = NewStation();
            DbTransaction tx = DBHelper.CreateTransaction();
            dal.DeleteByID(info.StationID, tx);
            tx.Rollback();
            // The transaction's connection is disposed by hand after the rollback, and the row
            // survives.
            tx.Connection?.Dispose();
            Assert.True(dal.ExistByID(info.StationID));

            tx = DBHelper.CreateTransaction();
            dal.DeleteByID(info.StationID, tx);
            tx.Commit();
            tx.Connection?.Dispose();
            Assert.False(dal.ExistByID(info.StationID));

            info = NewStation();
            // An empty condition returns false instead of deleting rows. A real condition returns
            // true and removes the station.
            Assert.False(dal.DeleteByCondition(""));
            Assert.True(dal.DeleteByCondition("StationID='" + info.StationID + "'"));
            Assert.False(dal.ExistByID(info.StationID));
        }

        [Fact]
        public void LockedPersonIsTheLockOfADrawingOfTheStation()
        {
            SubstationInfo info = NewStation();
            // A station with no locked drawing gives an empty string, not null.
            Assert.Equal("", dal.GetLockedPerson(info.StationID));
            // This first drawing stays unlocked. Only the second one is locked, and its lock
            // holder is what the station reports.
            VisioImageDALTests.NewDrawing(info.StationID, "已创建");
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(info.StationID, "已创建");
            new VisioImageDAL().LockImage(drawing.VisioID, "admin");
            Assert.Equal("admin", dal.GetLockedPerson(info.StationID));
        }

        [Fact]
        public void BusinessLayerRefusesADuplicateName()
        {
            SubstationBLL bll = new SubstationBLL();
            string name = "站" + Guid.NewGuid();
            Assert.True(bll.CreateSubstation(name));
            Assert.True(bll.IsExistSubstation(name));
            // Creating a station with a name that already exists throws a plain Exception instead
            // of returning false.
            Assert.Throws<Exception>(() => bll.CreateSubstation(name));
            SubstationInfo created = bll.GetAllSubstations().Single(s => s.StationName == name);
            // A newly created station has no drawings.
            Assert.False(bll.HasVisioImageByStationID(created.StationID));
        }
    }
}
