/*
 * Business layer for device tables: each public method passes its arguments unchanged to one
 * DeviceTableDAL instance and returns that object's result as it is. Nothing here validates, logs
 * or catches anything, so any exception from the data layer goes straight to the caller.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using System.Data;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// 功能:值设备信息表业务
    /// </summary>
    public class DeviceTableBLL
    {
        /// <summary>
        /// Created once in the constructor and used by all four query methods of the same business
        /// object.
        /// </summary>
        DAL.DeviceTableDAL dalDeviceTable = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public DeviceTableBLL()
        {
            dalDeviceTable = new DAL.DeviceTableDAL();
        }

        #region 获取所有可用的设备表 List<DeviceTableInfo> GetDeviceTables()
        /// <summary>
        /// 获取所有可用的设备表
        /// </summary>
        /// <returns>List<DeviceTableInfo></returns>
        public List<DeviceTableInfo> GetDeviceTables()
        {
            return dalDeviceTable.GetDeviceTables();
        }
        #endregion

        #region 获取应该设备表tableName中的所有属性值 List<string> GetDevicePropertyValue(string tableName, string propertyName)
        /// <summary>
        /// 获取应该设备表tableName中的所有属性值
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="propertyName"></param>
        /// <returns>List<string></returns>
        public List<string> GetDevicePropertyValue(string tableName, string propertyName)
        {
            // Both names go through unchecked, so which values come back, and in what order, is
            // decided entirely by the data layer.
            return dalDeviceTable.GetDevicePropertyValue(tableName, propertyName);
        }
        #endregion

        #region 通过搜索条件获取设备信息 DataSet GetSearchDataFromView(string conditionSql)
        /// <summary>
        /// 通过搜索条件获取设备信息
        /// </summary>
        /// <param name="conditionSql"></param>
        /// <returns>DataSet</returns>
        public DataSet GetSearchDataFromView(string conditionSql)
        {
            // The condition string is forwarded exactly as given, so its content and format are
            // set by the caller and the data layer alone.
            return dalDeviceTable.GetSearchDataFromView(conditionSql);
        }
        #endregion

        #region 获取对应设备类型的统计任务信息  DataSet GetStatisticDataFromView(string conditionSql)
        /// <summary>
        /// 获取对应设备类型的统计任务信息 
        /// </summary>
        /// <param name="conditionSql"></param>
        /// <returns></returns>
        public DataSet GetStatisticDataFromView(string conditionSql)
        {
            return dalDeviceTable.GetStatisticDataFromView(conditionSql);
        }
        #endregion
    }
}
