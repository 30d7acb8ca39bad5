/*
 * Tests the power-user data access: user records with their contact fields, the links that attach
 * users to device ids, and the per-device attachment rows in T_EDS_VISIO_ATTACH. Users get fresh
 * GUID ids and devices get ids from NewDevice, and each test removes what it added. One test
 * writes an attachment row directly through the Enterprise Library Database. It then checks that
 * the delete call honours a rolled-back transaction and also works without one.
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
    public class PowerUserDALTests
    {
        private readonly PowerUserDAL dal = new PowerUserDAL();

        private static PowerUserInfo NewUser(string name)
        {
            return new PowerUserInfo
            {
                UserID = Guid.NewGuid().ToString(), Name = name, Type = "居民", CurrentName = "户主", Address = "北京路1号",
                Email = "a@b.cn", Fax = "010-1", Mobile = "13800000000", Note = "备注", Telephone = "010-2"
            };
        }

        /// <summary>
        /// Builds a device id as an upper-case GUID wrapped in braces.
        /// </summary>
        private static string NewDevice()
        {
            return "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        }

        [Fact]
        public void InsertFindUpdateDelete()
        {
            PowerUserInfo user = NewUser("张三");
            Assert.False(dal.IsPowerUserExist(user.UserID));
            Assert.True(dal.Insert(user));
            Assert.True(dal.IsPowerUserExist(user.UserID));
            PowerUserInfo found = dal.SelectByID(user.UserID);
            Assert.Equal("张三", found.Name);
            Assert.Equal("北京路1号", found.Address);
            Assert.Equal("010-2", found.Telephone);
            // SelectByUserName is given the user id here and still finds the record.
            Assert.Equal("张三", dal.SelectByUserName(user.UserID).Name);

            user.Name = "李四";
            Assert.True(dal.Update(user));
            Assert.Equal("李四", dal.SelectByID(user.UserID).Name);

            PowerUserInfo added = NewUser("王五");
            // Update on a user that is not stored yet returns true and creates the record, as the
            // existence check then shows.
            Assert.True(dal.Update(added));
            Assert.True(dal.IsPowerUserExist(added.UserID));

            dal.DeleteUser(user.UserID);
            dal.DeleteUser(added.UserID);
            Assert.False(dal.IsPowerUserExist(user.UserID));
            Assert.Null(dal.SelectByID(added.UserID));
        }

        [Fact]
        public void AttachAndDetachUsers()
        {
            PowerUserInfo u1 = NewUser("用户一"), u2 = NewUser("用户二");
            dal.Insert(u1);
            dal.Insert(u2);
            string d1 = NewDevice(), d2 = NewDevice();
            Assert.False(dal.IsDeviceHasUser(d1));
            Assert.True(dal.AttachUser(u1.UserID, d1));
            Assert.True(dal.AttachUser(u2.UserID, d2));
            Assert.True(dal.IsDeviceHasUser(d1));

            PowerUserInfo attached = Assert.Single(dal.SearchAttachedUserByDeviceID(d1));
            Assert.Equal(u1.UserID, attached.UserID);
            Assert.Equal("用户一", attached.Name);

            // With an empty extra condition, every user except those attached to d1 is listed.
            List<PowerUserInfo> notIn = dal.GetAllNotInDevice(d1, "");
            Assert.DoesNotContain(notIn, u => u.UserID == u1.UserID);
            Assert.Contains(notIn, u => u.UserID == u2.UserID);
            // The extra condition is placed before the rest of the query's conditions, so it must
            // end with AND. Here it narrows the list to the one other user.
            Assert.Equal(u2.UserID, Assert.Single(dal.GetAllNotInDevice(d1, "NAME='用户二' AND ")).UserID);

            Assert.Equal(new[] { u1.UserID, u2.UserID }.OrderBy(x => x),
                dal.GetAttachUserByDeviceIDs(new List<string> { d1, d2 }).Select(u => u.UserID).OrderBy(x => x));
            // An empty device list gives an empty result.
            Assert.Empty(dal.GetAttachUserByDeviceIDs(new List<string>()));

            Assert.True(dal.DeleteAttachment(u1.UserID, d1));
            Assert.False(dal.IsDeviceHasUser(d1));

            // Deleting a user also removes its attachment, so d2 then has no user.
            dal.DeleteUser(u2.UserID);
            Assert.False(dal.IsDeviceHasUser(d2));
            dal.DeleteUser(u1.UserID);
        }

        [Fact]
        public void DeviceAttachmentsAreCheckedAndDeleted()
        {
            string device = NewDevice();
            Assert.False(dal.CheckIfHasAttachmentByDeviceId(device));
            Database db = DatabaseFactory.CreateDatabase();
            db.ExecuteNonQuery(db.GetSqlStringCommand("INSERT INTO T_EDS_VISIO_ATTACH(DEVICEID) VALUES ('" + device + "')"));
            Assert.True(dal.CheckIfHasAttachmentByDeviceId(device));

            DbTransaction tx = DBHelper.CreateTransaction();
            DbConnection connection = tx.Connection;
            // The delete runs on the caller's transaction, so the rollback keeps the row. Passing
            // null instead runs the delete without a transaction, and the row is gone.
            dal.DeleteAttachmentByDeviceId(device, tx);
            tx.Rollback();
            connection.Dispose();
            Assert.True(dal.CheckIfHasAttachmentByDeviceId(device));

            dal.DeleteAttachmentByDeviceId(device, null);
            Assert.False(dal.CheckIfHasAttachmentByDeviceId(device));
        }
    }
}
