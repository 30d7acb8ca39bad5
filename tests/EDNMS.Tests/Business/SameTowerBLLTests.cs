/*
 * Tests how SameTowerBLL groups tower shapes, identified by GUID, into same-tower groups stored in
 * ednms_same_tower. A group grows one shape at a time, and two existing groups are never merged.
 * Cancelling removes one shape, and a group left with a single member is dissolved.
 * RemoveSameTowerRelation runs inside the caller's transaction, so a rollback undoes it. Each test
 * uses fresh GUIDs and deletes their rows in finally.
 */
using System;
using System.Data.Common;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using Xunit;

namespace EDNMS.Tests
{
    public class SameTowerBLLTests
    {
        private readonly SameTowerBLL bll = new SameTowerBLL();
        private readonly SameTowerDAL dal = new SameTowerDAL();

        private static string[] NewIds(int count)
        {
            return Enumerable.Range(0, count).Select(i => Guid.NewGuid().ToString()).ToArray();
        }

        /// <summary>
        /// Deletes every row whose SHAPE_GUID is one of the given ids, whatever group it is in.
        /// </summary>
        private static void Forget(string[] shapes)
        {
            DeviceTableDALTests.Exec("DELETE FROM ednms_same_tower WHERE SHAPE_GUID IN ('" + string.Join("','", shapes) + "')");
        }

        [Fact]
        public void AShapeJoinsTheGroupOfTheOtherButTwoGroupsAreNotMerged()
        {
            string[] s = NewIds(6);
            try
            {
                // Neither shape is grouped yet, so a new group of s[0] and s[1] is formed.
                Assert.True(bll.SetSameTower(s[0], s[1], "杆塔"));
                // the shape is grouped, the selected one not: the selected one joins
                Assert.True(bll.SetSameTower(s[0], s[2], "杆塔"));
                // the selected one is grouped, the shape not: the shape joins
                Assert.True(bll.SetSameTower(s[3], s[1], "杆塔"));
                // s[0], s[1], s[2] and s[3] end up in one group of four.
                Assert.Equal(s.Take(4).OrderBy(x => x), dal.GetGroupTowers(s[0]).OrderBy(x => x));

                Assert.True(bll.SetSameTower(s[4], s[5], "杆塔"));
                // Both shapes already belong to different groups, so the call returns false and
                // changes neither group.
                Assert.False(bll.SetSameTower(s[0], s[4], "杆塔"));
                // The second group's id here is s[4], the shape passed when that group was
                // created.
                Assert.Equal(s[4], dal.FindGroupID(s[4]));
                Assert.Equal(4, dal.GetGroupTowers(s[0]).Count);
            }
            finally
            {
                Forget(s);
            }
        }

        [Fact]
        public void CancellingLeavesAGroupOfThreeButDissolvesAGroupOfTwo()
        {
            string[] s = NewIds(3);
            try
            {
                bll.SetSameTower(s[0], s[1], "杆塔");
                bll.SetSameTower(s[0], s[2], "杆塔");

                // Removing s[2] from three leaves a group of two, and s[2] now has an empty group
                // id.
                Assert.True(bll.CancelSameTower(s[2]));
                Assert.Equal(string.Empty, dal.FindGroupID(s[2]));
                Assert.Equal(new[] { s[0], s[1] }.OrderBy(x => x), dal.GetGroupTowers(s[0]).OrderBy(x => x));

                // Removing s[1] would leave s[0] alone, so the whole group goes. Cancelling a
                // shape with no group then still returns true.
                Assert.True(bll.CancelSameTower(s[1]));
                Assert.Empty(dal.GetGroupTowers(s[0]));
                Assert.True(bll.CancelSameTower(s[1]));
            }
            finally
            {
                Forget(s);
            }
        }

        [Fact]
        public void RemovingARelationFollowsTheCallersTransaction()
        {
            string[] s = NewIds(3);
            try
            {
                bll.SetSameTower(s[0], s[1], "杆塔");
                bll.SetSameTower(s[0], s[2], "杆塔");

                DbTransaction tx = DBHelper.CreateTransaction();
                DbConnection connection = tx.Connection;
                Assert.True(bll.RemoveSameTowerRelation(s[1], tx));
                tx.Rollback();
                // After the rollback the group still has all three members.
                Assert.Equal(3, dal.GetGroupTowers(s[0]).Count);

                // Later transactions reuse the connection of the first one.
                tx = connection.BeginTransaction();
                Assert.True(bll.RemoveSameTowerRelation(s[1], tx));
                tx.Commit();
                Assert.Equal(2, dal.GetGroupTowers(s[0]).Count);

                tx = connection.BeginTransaction();
                Assert.True(bll.RemoveSameTowerRelation(s[2], tx));
                tx.Commit();
                connection.Dispose();
                // Removing s[2] after s[1] leaves one shape, so the group is dissolved, as
                // CancelSameTower does.
                Assert.Empty(dal.GetGroupTowers(s[0]));
            }
            finally
            {
                Forget(s);
            }
        }

        [Fact]
        public void ADeviceTypeWithoutATableHasNoTowers()
        {
            string[] s = NewIds(2);
            try
            {
                bll.SetSameTower(s[0], s[1], "杆塔");
                string deviceType = "无此设备" + Guid.NewGuid().ToString("N");
                // s[0] is grouped, yet a device type with no table gives empty results from both
                // lookups.
                Assert.Empty(bll.FindGroupTowers(s[0], deviceType));
                Assert.Empty(bll.FindOtherTower(s[0], deviceType, Guid.NewGuid().ToString()));
            }
            finally
            {
                Forget(s);
            }
        }
    }
}
