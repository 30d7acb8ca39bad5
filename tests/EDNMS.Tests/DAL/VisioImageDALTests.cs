/*
 * Tests VisioImageDAL against a live database: drawings, their published copies, locks, station
 * moves, blob downloads, templates and the station tree. Each test builds its own drawing through
 * NewDrawing with random GUID keys, then drives DAL calls and checks columns through DAL reads or
 * raw SQL run by Scalar. Most calls pass a null transaction, and one test passes a shared
 * DbTransaction to show the calls join it and are undone together on rollback.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace EDNMS.Tests
{
    public class VisioImageDALTests
    {
        private readonly VisioImageDAL dal = new VisioImageDAL();

        /// <summary>
        /// Inserts a drawing with a fixed three-byte image and a fresh id, name and template id,
        /// and returns the entity so the caller knows the generated keys.
        /// </summary>
        internal static VisioImageInfo NewDrawing(string stationId, string status)
        {
            VisioImageInfo info = new VisioImageInfo();
            info.VisioID = Guid.NewGuid().ToString();
            info.VisioName = "图纸" + info.VisioID.Substring(0, 8);
            info.StationID = stationId;
            info.VisioType = "配网";
            info.VisioImage = new byte[] { 1, 2, 3 };
            info.ApproveStatus = status;
            info.TemplateID = Guid.NewGuid().ToString();
            new VisioImageDAL().Insert(info, null);
            return info;
        }

        /// <summary>
        /// Runs any SQL on the default Enterprise Library database and returns the first column of
        /// the first row; it is also used to run plain INSERT statements, whose result is ignored.
        /// </summary>
        internal static object Scalar(string sql)
        {
            Database db = DatabaseFactory.CreateDatabase();
            return db.ExecuteScalar(db.GetSqlStringCommand(sql));
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            VisioImageInfo info = NewDrawing(Guid.NewGuid().ToString(), "已创建");
            Assert.True(dal.ExistByID(info.VisioID));
            VisioImageInfo found = dal.SelectByID(info.VisioID);
            Assert.Equal(info.VisioName, found.VisioName);
            Assert.Equal("已创建", found.ApproveStatus);
            Assert.Equal(info.TemplateID, found.TemplateID);
            // The station id is a fresh GUID, so exactly one drawing belongs to it.
            Assert.Single(dal.SelectByStationId(info.StationID));
            Assert.Contains(dal.SelectAll(), v => v.VisioID == info.VisioID);

            info.VisioName = "改名";
            info.ApproveStatus = "已变模";
            // The entity carries a new status, but UpdateNoApproveStatus keeps the stored one and
            // leaves ApproveTime unset, as the next checks show.
            dal.UpdateNoApproveStatus(info, null);
            found = dal.SelectByID(info.VisioID);
            Assert.Equal("改名", found.VisioName);
            Assert.Equal("已创建", found.ApproveStatus);
            // A NULL column in a found row comes back from Scalar as DBNull, not null.
            Assert.Equal(DBNull.Value, Scalar("SELECT ApproveTime FROM VisioImageInfo WHERE VisioID='" + info.VisioID + "'"));

            // UpdateHasApproveStatus writes the status and stamps ApproveTime, so the column then
            // holds a DateTime.
            dal.UpdateHasApproveStatus(info, null);
            Assert.Equal("已变模", dal.SelectByID(info.VisioID).ApproveStatus);
            Assert.IsType<DateTime>(Scalar("SELECT ApproveTime FROM VisioImageInfo WHERE VisioID='" + info.VisioID + "'"));

            dal.DeleteByID(info.VisioID, null);
            Assert.False(dal.ExistByID(info.VisioID));
            Assert.Null(dal.SelectByID(info.VisioID));
        }

        [Fact]
        public void ReleaseCopiesTheDrawing()
        {
            VisioImageInfo info = NewDrawing(Guid.NewGuid().ToString(), "已创建");
            // A freshly inserted drawing has no published copy until ReleaseImage makes one.
            Assert.False(dal.ReleaseExistByID(info.VisioID));
            Assert.False(dal.HasVisioImagePublished(info.VisioID));

            Assert.True(dal.ReleaseImage(info.VisioID, null));
            Assert.True(dal.ReleaseExistByID(info.VisioID));
            Assert.True(dal.HasVisioImagePublished(info.VisioID));
            Assert.True(dal.HasVisioImageByStationID(info.StationID));
            Assert.True(dal.ExistByName(info.VisioName));
            Assert.Equal(info.VisioName, dal.SelectReleaseByStationId(info.StationID).Single().VisioName);

            dal.ReNameVisioName(info.VisioID, info.VisioName + "b", null);
            Assert.True(dal.ExistByName(info.VisioName + "b"));

            // Removing the published copy leaves the working drawing in place.
            dal.ReleaseDeleteByID(info.VisioID, null);
            Assert.False(dal.ReleaseExistByID(info.VisioID));
            Assert.True(dal.ExistByID(info.VisioID));

            // Published again so DeleteByCondition can be shown to remove both the drawing and its
            // published copy.
            dal.ReleaseImage(info.VisioID, null);
            Assert.True(dal.DeleteByCondition("VisioID='" + info.VisioID + "'", null));
            Assert.False(dal.ExistByID(info.VisioID));
            Assert.False(dal.ReleaseExistByID(info.VisioID));
        }

        [Fact]
        public void RenameInARolledBackTransactionKeepsTheName()
        {
            VisioImageInfo info = NewDrawing(Guid.NewGuid().ToString(), "已创建");
            // Both calls below join one transaction, so the rollback undoes the rename and the
            // delete together.
            DbTransaction tx = DBHelper.CreateTransaction();
            dal.ReNameVisioName(info.VisioID, "回滚", tx);
            dal.DeleteByID(info.VisioID, tx);
            tx.Rollback();
            // The connection is disposed by hand; the null check covers a provider that reports no
            // connection once the transaction has ended.
            tx.Connection?.Dispose();
            Assert.Equal(info.VisioName, dal.SelectByID(info.VisioID).VisioName);
        }

        [Fact]
        public void LockMoveAndStatus()
        {
            VisioImageInfo info = NewDrawing(Guid.NewGuid().ToString(), "已创建");
            // An unlocked drawing reports an empty string, not null, as its locker.
            Assert.Equal("", dal.GetLockedPerson(info.VisioID));
            dal.LockImage(info.VisioID, "admin");
            Assert.Equal("admin", dal.GetLockedPerson(info.VisioID));
            dal.UnLockImage(info.VisioID);
            Assert.Equal("", dal.GetLockedPerson(info.VisioID));

            string station = Guid.NewGuid().ToString();
            dal.ChangeSubstation(info.VisioID, station);
            Assert.Equal(station, dal.SelectByID(info.VisioID).StationID);
            // A drawing with status 已创建 counts as locked for the station it was moved to.
            Assert.True(dal.HasVisioImageLocked(station));

            // Status drives HasVisioImageLocked: a station whose only drawing is RepulseProof
            // reports true, and one whose only drawing is Submit reports false.
            Assert.True(dal.HasVisioImageLocked(NewDrawing(Guid.NewGuid().ToString(), StatusConfig.RepulseProof).StationID));
            Assert.False(dal.HasVisioImageLocked(NewDrawing(Guid.NewGuid().ToString(), StatusConfig.Submit).StationID));
        }

        [Fact]
        public void DownloadDocumentWritesTheBlob()
        {
            VisioImageInfo info = NewDrawing(Guid.NewGuid().ToString(), "已创建");
            string path = Path.GetTempFileName();
            // GetTempFileName creates an empty file, which DownloadDocument overwrites with the
            // stored blob.
            VisioImageInfo found = dal.DownloadDocument(path, info.VisioID);
            Assert.Equal(info.VisioName, found.VisioName);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
            // An unknown id yields null instead of throwing.
            Assert.Null(dal.DownloadDocument(path, Guid.NewGuid().ToString()));
            File.Delete(path);
        }

        [Fact]
        public void Templates()
        {
            string id = Guid.NewGuid().ToString();
            // Scalar only runs the INSERT here; the hex literal x'0A0B' stores the two bytes 10
            // and 11 checked below.
            Scalar("INSERT INTO TemplateInfo(TemplateID,TemplateName,TemplateContent,IsDefault) VALUES('" + id + "','配网模板',x'0A0B',0)");
            Assert.True(dal.TemplateExistByID(id));
            Assert.False(dal.TemplateExistByID(Guid.NewGuid().ToString()));
            TemplateInfo template = dal.GetAllTemplates().Single(t => t.TemplateID == id);
            Assert.Equal("配网模板", template.TemplateName);
            Assert.False(template.IsDefault);
            Assert.Equal("配网模板", dal.GetTemplateByID(id).TemplateName);

            string path = Path.GetTempFileName();
            Assert.Equal(id, dal.DownloadTemplate(path, id).TemplateID);
            Assert.Equal(new byte[] { 10, 11 }, File.ReadAllBytes(path));
            File.Delete(path);
        }

        [Fact]
        public void TreeViewListsStationsThenTheirDrawings()
        {
            SubstationInfo station = new SubstationInfo();
            station.StationID = Guid.NewGuid().ToString();
            station.StationName = "树站" + station.StationID.Substring(0, 8);
            new SubStationDAL().Insert(station);
            VisioImageInfo info = NewDrawing(station.StationID, "已创建");

            // The tree table mixes station rows and drawing rows, linked by ID and PID.
            DataTable tree = dal.GetVisioImageTreeView();
            DataRow stationRow = tree.Select("ID='" + station.StationID + "'").Single();
            // Station rows hang from a fixed root PID and are not leaves.
            Assert.Equal("00000000-0000-0000-0000-000000000000", stationRow["PID"]);
            Assert.Equal(station.StationName, stationRow["Name"]);
            Assert.False(Convert.ToBoolean(stationRow["LeafNode"]));
            // Drawing rows use their station's id as PID and are leaves.
            DataRow drawingRow = tree.Select("PID='" + station.StationID + "'").Single();
            Assert.Equal(info.VisioID, drawingRow["ID"]);
            Assert.Equal(info.VisioName, drawingRow["Name"]);
            Assert.True(Convert.ToBoolean(drawingRow["LeafNode"]));
            // ToString turns both DBNull and an empty string into empty, so either way the drawing
            // row has no grade.
            Assert.Equal("", drawingRow["Grade"].ToString());
        }
    }
}
