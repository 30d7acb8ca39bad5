/*
 * Business layer for property-right device users and their links to devices, built on one
 * PowerUserDAL instance created in the constructor. Most methods forward a single call and, if it
 * throws, write the exception to the text log and rethrow it. A few combine calls: SavePowerUser
 * picks update or insert from an existence check, while DeleteUser and DeleteAttachmentWithCheck
 * delete only after a check finds something. CheckIfHasAttachmentByDeviceId alone has no logging
 * wrapper.
 */
using System;
using System.Collections.Generic;

using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// 功能:产权设备用户的业务类
    /// </summary>
    public class PowerUserBLL
    {
        /// <summary>
        /// Each PowerUserBLL gets its own data object, which every method below shares.
        /// </summary>
        DAL.PowerUserDAL dalUserInfo = null;//数据层产权设备用户对象
        #region 构造函数 初始化
        /// <summary>
        /// 构造方法
        /// </summary>
        public PowerUserBLL()
        {
            dalUserInfo = new DAL.PowerUserDAL();
        }
        #endregion
        #region 验证是否存在相关设备的产权用户 bool CheckIfHasAttachmentByDeviceId(string deviceId)
        #region 验证是否存在相关设备的产权用户 CheckIfHasAttachmentByDeviceId
        /// <summary>
        /// 验证是否存在相关设备的产权用户 
        /// </summary>
        /// <returns></returns>
        public bool CheckIfHasAttachmentByDeviceId(string deviceId)
        {
            // Unlike the other methods in this class, there is no try/catch here, so a failure
            // reaches the caller without being written to the log.
            return dalUserInfo.CheckIfHasAttachmentByDeviceId(deviceId);
        }
        #endregion
        #endregion

        #region 删除指定设备的所有产权设备用户的联系 void DeleteAttachmentByDeviceId(string deviceId)
        #region 删除指定设备的所有产权设备用户的联系 DeleteAttachmentByDeviceId
        /// <summary>
        /// 删除指定设备的所有产权设备用户的联系
        /// </summary>
        /// <param name="deviceId"></param>
        public void DeleteAttachmentByDeviceId(string deviceId)
        {
            try
            {
                // Deletes without first checking for links, and passes null for the transaction.
                // DeleteAttachmentWithCheck does the check and forwards the caller's transaction
                // instead.
                dalUserInfo.DeleteAttachmentByDeviceId(deviceId, null);

            }
            catch (Exception ex)
            {
                // Logging before the rethrow records the failure even if a caller later swallows
                // it. The same log-then-rethrow pattern is used in every catch block in this
                // class.
                LogTextHelper.Error(ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers still see where the failure began.
                throw;
            }
        }
        #endregion
        #endregion

        #region 验证并删除指定设备的所有产权设备用户的联系 void DeleteAttachmentWithCheck(string deviceId, DbTransaction transaction)
        #region 验证并删除指定设备的所有产权设备用户的联系 DeleteAttachmentWithCheck
        /// <summary>
        /// 验证并删除指定设备的所有产权设备用户的联系
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="transaction"></param>
        public void DeleteAttachmentWithCheck(string deviceId, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                // The existence check is made without the transaction; only the delete below runs
                // under it. When the device has no links, nothing is deleted and the method
                // returns normally.
                bool has = dalUserInfo.CheckIfHasAttachmentByDeviceId(deviceId);
                if (has)
                {
                    dalUserInfo.DeleteAttachmentByDeviceId(deviceId, transaction);
                }

            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion
        #endregion

        #region * 产权设备用户使用中用到的方法

        #region 查询所有与当前设备关联的产权设备用户  List<PowerUserInfo> SearchAttachedUserByDeviceID(string deviceID)
        /// <summary>
        /// 查询所有与当前设备关联的产权设备用户
        /// </summary>
        /// <param name='deviceID'>设备编号</param>
        /// <returns>(List<PowerUserInfo>)</returns>
        public List<PowerUserInfo> SearchAttachedUserByDeviceID(string deviceID)
        {
            try
            {
                return dalUserInfo.SearchAttachedUserByDeviceID(deviceID);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 删除该设备与指定产权设备用户的联系 bool DeleteAttachment(string userID, string deviceID)
        /// <summary>
        /// 删除该设备与指定产权设备用户的联系
        /// </summary>
        /// <param name='userID'>指定产权设备用户编号</param>
        /// <param name='deviceID'>设备编号</param>
        /// <returns>bool是否成功删除;异常则抛出错误</returns>
        public bool DeleteAttachment(string userID, string deviceID)
        {
            try
            {
                // The data layer's boolean is returned unchanged, so a false result and a thrown
                // exception are two separate outcomes for the caller.
                return dalUserInfo.DeleteAttachment(userID, deviceID);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 根据产权设备用户ID 查询指定的产权设备用户 PowerUserInfo SelectByID(string userID)
        /// <summary>
        /// 根据产权设备用户ID 查询指定的产权设备用户
        /// </summary>
        /// <param name='userID'>产权设备用户编号</param>
        /// <returns>PowerUserInfo<若成功返回符合产权设备用户,否则返回null></returns>
        public PowerUserInfo SelectByID(string userID)
        {
            try
            {
                return dalUserInfo.SelectByID(userID);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 保存(新增/更新)产权设备用户信息 bool SavePowerUser(PowerUserInfo userInfo)
        /// <summary>
        /// 保存（新增/更新）产权设备用户信息
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns>bool</returns>
        public bool SavePowerUser(PowerUserInfo userInfo)
        {
            try
            {
                // userInfo must not be null, because its UserID is read first; a null argument
                // raises an exception that is logged and rethrown. For example, a UserID already
                // stored leads to Update, and an unknown one leads to Insert.
                bool exists = dalUserInfo.IsPowerUserExist(userInfo.UserID);
                if (exists)
                {
                    dalUserInfo.Update(userInfo);
                }
                else
                {
                    dalUserInfo.Insert(userInfo);
                }
                // Reaching this line means only that neither data call threw; nothing else is
                // checked before true is returned.
                return true;
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 设置产权设备用户与指定的设备关联  bool AttachUser(string userID, string deviceID)
        /// <summary>
        /// 设置产权设备用户与指定的设备关联
        /// </summary>
        /// <param name="userID">产权设备用户编号</param>
        /// <param name="deviceID">设备编号</param>
        /// <returns>bool</returns>
        public bool AttachUser(string userID, string deviceID)
        {
            try
            {
                // Whether linking an already linked user is allowed, and what the boolean means,
                // is decided by the data layer. This method adds only logging.
                return dalUserInfo.AttachUser(userID, deviceID);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 根据产权设备用户 userName 查询指定的产权设备用户 PowerUserInfo SelectByUserName(string username)
        /// <summary>
        /// 根据产权设备用户 userName 查询指定的产权设备用户
        /// </summary>
        /// <param name='username'>产权设备用户名</param>
        /// <returns>PowerUserInfo<若成功返回符合产权设备用户,否则返回null></returns>
        public PowerUserInfo SelectByUserName(string username)
        {
            try
            {
                return dalUserInfo.SelectByUserName(username);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 删除产权设备用户 void DeleteUser(string userID) 
        /// <summary>
        /// 删除产权设备用户
        /// </summary>
        /// <param name='userID'>产权设备用户编号</param>
        public void DeleteUser(string userID)
        {
            try
            {
                // Deleting a userID that does not exist does nothing: DeleteUser is not called and
                // no error is raised.
                if (dalUserInfo.IsPowerUserExist(userID))
                {
                    dalUserInfo.DeleteUser(userID);
                }
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #region 查询所有没有和用户关系的设备
        /// <summary>
        ///  查询所有没有和用户关系的设备
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="filter"></param>
        /// <returns>List<PowerUserInfo></returns>
        public List<PowerUserInfo> GetAllNotInDevice(string deviceId,string filter)
        {
            try
            {
                // The device id and filter are both forwarded unchanged, and the list of
                // PowerUserInfo comes back exactly as the data layer builds it.
                return dalUserInfo.GetAllNotInDevice(deviceId,filter);
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
        #endregion

        #endregion

    }
}
