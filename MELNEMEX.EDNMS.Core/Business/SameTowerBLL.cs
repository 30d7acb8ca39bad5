/*
 * Manages groups of shapes that stand on the same tower: it finds a shape's group, lists the
 * group's other members, joins two shapes into one group, and takes a shape out of its group.
 * Lookup methods first resolve a device-type string to a device table through DeviceTableDAL, then
 * query SameTowerDAL with that table and the shape's group ID. When two ungrouped shapes are
 * joined, the first shape's GUID becomes the group ID. On removal, a group with one or two members
 * is deleted entirely, while a larger group loses only the given shape.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.DAL;
using System.Data.Common;
namespace MELNEMEX.EDNMS.Business
{
    public class SameTowerBLL
    {
        /// <summary>
        /// Both data-access objects are created once in the constructor and shared by every method.
        /// </summary>
        private SameTowerDAL dalSameTower;
        private DeviceTableDAL dalDeviceTable;

        

        public SameTowerBLL()
        {
            dalSameTower = new SameTowerDAL();
            dalDeviceTable = new DeviceTableDAL();
        }

        /// <summary>
        /// 查询附属物的同杆塔列表
        /// </summary>
        /// <param name="shapeGUID"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public List<SameTowerInfo> FindGroupTowers(string shapeGUID, string deviceType)
        {
            List<SameTowerInfo> groupTowers= new List<SameTowerInfo>();
            // Builds a filter condition. A null type becomes empty, and single quotes are doubled
            // to stay inside the literal, e.g. ab'c gives DeviceType='ab''c'.
            string sql = string.Format("DeviceType='{0}'", (deviceType ?? string.Empty).Replace("'", "''"));
            DeviceTableInfo towerTable = dalDeviceTable.GetDeviceTable(sql);
            
            // If no device table matches, the caller gets an empty list, not null.
            if (towerTable != null)
            {
                string groupID = dalSameTower.FindGroupID(shapeGUID);
                // A shape with no group returns the empty list without querying members.
                if(!string.IsNullOrEmpty(groupID))
                {
                    groupTowers = dalSameTower.FindGroupTowers(towerTable.TableName, groupID, shapeGUID, towerTable.TableId);
                }
            }
            return groupTowers;
        }
        /// <summary>
        /// 查找其他杆塔
        /// </summary>
        /// <param name="shapeGUID"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public List<SameTowerInfo> FindOtherTower(string shapeGUID, string deviceType,string visioID)
        {
            List<SameTowerInfo> groupTowers = new List<SameTowerInfo>();
            string sql = string.Format("DeviceType='{0}'", (deviceType ?? string.Empty).Replace("'", "''"));
            DeviceTableInfo towerTable = dalDeviceTable.GetDeviceTable(sql);

            if (towerTable != null)
            {
                // Unlike FindGroupTowers, an empty group ID is not checked here and is passed
                // straight to the query.
                string groupID = dalSameTower.FindGroupID(shapeGUID);
                groupTowers = dalSameTower.FindOtherTower(towerTable.TableName, groupID, shapeGUID, visioID);
            }
            return groupTowers;
        }
        /// <summary>
        /// 设置同杆塔关系
        /// </summary>
        /// <param name="shapeGUID"></param>
        /// <param name="selectedGUID"></param>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public bool SetSameTower(string shapeGUID, string selectedGUID, string deviceType)
        {
            bool result = false;
            // Both group IDs are read before any insert, so the branch below depends on the state
            // before this call.
            string shapeGroupID = dalSameTower.FindGroupID(shapeGUID);
            string selectedGroupID = dalSameTower.FindGroupID(selectedGUID);
            string deviceTableID = dalDeviceTable.GetTableID(deviceType);
            if (string.IsNullOrEmpty(shapeGroupID) && string.IsNullOrEmpty(selectedGroupID))//都是孤立的图形
            {
                // The starting shape is inserted as a member of its own group, keyed by its own
                // GUID, before the selected shape is added under the same key.
                dalSameTower.InsertSameTower(shapeGUID, shapeGUID, deviceTableID);
                dalSameTower.InsertSameTower(shapeGUID, selectedGUID, deviceTableID);
                result = true;
            }
            else if (!string.IsNullOrEmpty(shapeGroupID) && string.IsNullOrEmpty(selectedGroupID))
            {
                //选中图形不在别的杆塔上  只需将选中图形添加到当前杆塔组中
                dalSameTower.InsertSameTower(shapeGroupID, selectedGUID, deviceTableID);
                result = true;
            }
            else if (string.IsNullOrEmpty(shapeGroupID) && !string.IsNullOrEmpty(selectedGroupID))
            {
                //当前图形不在别的杆塔上  将当前图形添加到选中杆塔组中
                dalSameTower.InsertSameTower(selectedGroupID, shapeGUID, deviceTableID);
                result = true;
            }
            // If both shapes already have groups, even the same one, nothing is inserted and false
            // is returned.
            return result;
        }
        /// <summary>
        /// 取消同杆塔
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <returns></returns>
        public bool CancelSameTower(string shapeGuid)
        {
            string groupID = dalSameTower.FindGroupID(shapeGuid);
            if (!string.IsNullOrEmpty(groupID))
            {
                List<string> groupTowers = dalSameTower.GetGroupTowers(groupID);
                // Deleting all rows of a two-member group avoids leaving one shape grouped alone.
                // A count of zero deletes nothing.
                if (groupTowers.Count == 1 || groupTowers.Count == 2)//说明该杆塔图形单个图形所在的组 或者组中只有两个元素
                {
                    foreach (string guid in groupTowers)
                    {
                        dalSameTower.DeleteSameTower(guid);
                    }
                }
                else if (groupTowers.Count > 2)
                {
                    // With three or more members, only this shape's row is removed, and the rest
                    // keep their group ID.
                    dalSameTower.DeleteSameTower(shapeGuid);
                }
            }
            // True is returned whether or not anything was deleted.
            return true;
        }
        /// <summary>
        /// 删除同杆塔关系
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <returns></returns>
        public bool RemoveSameTowerRelation(string shapeGuid,DbTransaction transaction)
        {
            // Follows the same rules as CancelSameTower, but the caller's transaction is passed to
            // each delete. The two lookups run without it.
            string groupID = dalSameTower.FindGroupID(shapeGuid);
            if (!string.IsNullOrEmpty(groupID))
            {
                List<string> groupTowers = dalSameTower.GetGroupTowers(groupID);
                if (groupTowers.Count == 1 || groupTowers.Count == 2)//说明该杆塔图形单个图形所在的组 或者组中只有两个元素
                {
                    foreach (string guid in groupTowers)
                    {
                        dalSameTower.DeleteSameTower(guid, transaction);
                    }
                }
                else if (groupTowers.Count > 2)
                {
                    dalSameTower.DeleteSameTower(shapeGuid, transaction);
                }
            }
            return true;
        }
    }
}
