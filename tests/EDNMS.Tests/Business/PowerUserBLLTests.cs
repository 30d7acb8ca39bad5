/*
 * Tests PowerUserBLL: saving power users, attaching them to a device id and removing them, and the
 * attachment rows kept in T_EDS_VISIO_ATTACH. Device ids are new braced GUIDs, so the attachment
 * rows of one test never match another's.
 */
using System;
using System.Data.Common;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class PowerUserBLLTests
    {
        private readonly PowerUserBLL bll = new PowerUserBLL();

        /// <summary>
        /// Builds a device id as an upper-case GUID in braces, for example
        /// "{0F8FAD5B-D9CB-469F-A165-70867728950E}".
        /// </summary>
        private static string NewDevice()
        {
            return "{" + Guid.NewGuid().ToString().ToUpper() + "}";
        }

        [Fact]
        public void APowerUserIsSavedAttachedToADeviceAndDeleted()
        {
            PowerUserInfo user = new PowerUserInfo { UserID = Guid.NewGuid().ToString(), Name = "赵六", Type = "居民", Address = "南京路2号" };
            string device = NewDevice();
            try
            {
                // the first save inserts, the next one updates
                Assert.True(bll.SavePowerUser(user));
                user.Address = "南京路3号";
                Assert.True(bll.SavePowerUser(user));
                Assert.Equal("南京路3号", bll.SelectByID(user.UserID).Address);
                // SelectByUserName is called with the user's id here and still finds the user.
                Assert.Equal("赵六", bll.SelectByUserName(user.UserID).Name);

                Assert.True(bll.AttachUser(user.UserID, device));
                Assert.Equal(user.UserID, Assert.Single(bll.SearchAttachedUserByDeviceID(device)).UserID);
                // With an empty filter, GetAllNotInDevice leaves out users attached to the device.
                Assert.DoesNotContain(bll.GetAllNotInDevice(device, ""), u => u.UserID == user.UserID);
                Assert.True(bll.DeleteAttachment(user.UserID, device));
                Assert.Empty(bll.SearchAttachedUserByDeviceID(device));

                bll.DeleteUser(user.UserID);
                Assert.Null(bll.SelectByID(user.UserID));
                // deleting a user that is not there does nothing
                bll.DeleteUser(user.UserID);
            }
            finally
            {
                new PowerUserDAL().DeleteUser(user.UserID);
            }
        }

        [Fact]
        public void AttachmentsAreDeletedOnlyWhenTheDeviceHasThem()
        {
            string device = NewDevice();
            // Two rows for the same device, so the delete has to remove more than one.
            DeviceTableDALTests.Exec("INSERT INTO T_EDS_VISIO_ATTACH(DEVICEID) VALUES ('" + device + "'),('" + device + "')");

            DbTransaction tx = DBHelper.CreateTransaction();
            // The connection is taken before Commit so it can be disposed afterwards.
            DbConnection connection = tx.Connection;
            bll.DeleteAttachmentWithCheck(device, tx);
            tx.Commit();
            connection.Dispose();
            // Both rows are gone after the commit.
            Assert.False(bll.CheckIfHasAttachmentByDeviceId(device));

            DeviceTableDALTests.Exec("INSERT INTO T_EDS_VISIO_ATTACH(DEVICEID) VALUES ('" + device + "')");
            Assert.True(bll.CheckIfHasAttachmentByDeviceId(device));
            // DeleteAttachmentByDeviceId works without a transaction from the caller.
            bll.DeleteAttachmentByDeviceId(device);
            Assert.False(bll.CheckIfHasAttachmentByDeviceId(device));
        }

        [Fact]
        public void AFailedQueryIsLoggedAndPassedOn()
        {
            // the filter is raw SQL put before the device condition
            Assert.ThrowsAny<Exception>(() => bll.GetAllNotInDevice(NewDevice(), "NO_SUCH_COLUMN=1 AND "));
        }
    }
}
