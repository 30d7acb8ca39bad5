/*
 * Reads, deletes and saves modification-log records for a Visio ID through EmendLogDAL, and hands
 * log lists to EmendLogVOL to color or restore shapes in a running Visio application. Most methods
 * pass straight through to the DAL. DisplayEmendColor and HideEmendColor first load the logs with
 * GetEmendLog. ModifyEmendLog decides between insert and update by checking whether the record's
 * GUID is already stored.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Visio = Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.VOL;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// EMendLogBLL 的摘要说明(修改日志)
    /// </summary>
    public class EmendLogBLL
    {
        /// <summary>
        /// Each BLL instance creates its own DAL and VOL objects, and every method uses these same
        /// two.
        /// </summary>
        EmendLogDAL emendDAL = new EmendLogDAL();
        EmendLogVOL emendVOL = new EmendLogVOL();
        #region SelectAll
        /// <summary>
        /// select all from EmendLog
        /// </summary>
        public List<EmendLogInfo> SelectAll()
        {
            return emendDAL.SelectAll();
        }
        #endregion

        #region DeleteEmendLog
        /// <summary>
        /// 删除修改表中的修改数据
        /// </summary>
        /// <param name="visioID">CAD图的ID值</param>
        /// <returns></returns>
        public bool DeleteEmendLog(string visioID, DbTransaction transaction)
        {
            return emendDAL.DeleteEmendLog(visioID, transaction);
        }
        #endregion

        #region CheckDeleteEmendLogExist
        /// <summary>
        /// 判断此线缆是否是删除
        /// </summary>
        /// <param name="visioID">CAD图的ID值</param>
        /// <returns></returns>
        public bool CheckDeleteEmendLogExist(string visioID)
        {
            // Only reports whether a delete log exists for this ID; the deleted rows themselves
            // come from GetDeleteEmendLog.
            return emendDAL.CheckDeleteEmendLogExist(visioID);
        }
        #endregion

        #region GetDeleteEmendLog
        /// <summary>
        /// 查找删除的日志记录
        /// </summary>
        /// <param name="visioID">CAD图的ID值</param>
        /// <returns>返回已删除的Log记录</returns>
        public List<EmendLogInfo> GetDeleteEmendLog(string visioID)
        {
            return emendDAL.GetDeleteEmendLog(visioID);
        }
        #endregion

        #region GetEmendLog
        /// <summary>
        /// Get单个光缆的有变化的日志记录
        /// </summary>
        /// <param name="visioID">PageName</param>
        public List<EmendLogInfo> GetEmendLog(string visioID)
        {
            return emendDAL.GetEmendLog(visioID);
        }
        #endregion

        #region DisplayEmendColor
        /// <summary>
        /// 当前线缆有操作记录， 显示修改颜色
        /// </summary>
        /// <param name="visioID">当前线缆的ID值</param>
        /// <param name="visApplication">Visio图Application</param>
        /// <param name="gEmendColor">修改颜色值</param>
        public void DisplayEmendColor(string visioID, Visio.Application visApplication, string gEmendColor)
        {
            List<EmendLogInfo> logInfoList = GetEmendLog(visioID);
            // Callers must check that logs exist before calling, because an empty list throws a
            // plain Exception instead of returning quietly.
            if (logInfoList.Count <= 0) throw new Exception("没有修改记录，才可调用此方法");
            emendVOL.DisplayEmendColor(visApplication, logInfoList, gEmendColor);
        }
        #endregion

        #region HideEmendColor
        /// <summary>
        /// 恢复线缆颜色
        /// </summary>
        /// <param name="visioID">当前线缆的ID值</param>
        /// <param name="visApplication">Visio图Application</param>
        public void HideEmendColor(string visioID, Visio.Application visApplication)
        {
            List<EmendLogInfo> logInfoList = GetEmendLog(visioID);
            // Unlike DisplayEmendColor, this has no empty-list guard, so EmendLogVOL gets whatever
            // list the DAL returns.
            emendVOL.HideEmendColor(visApplication, logInfoList);
        }
        #endregion

        #region ModifyEmendLog
        /// <summary>
        /// 修改日志记录
        /// </summary>
        /// <param name="logInfo">日志记录实体</param>
        /// <param name="transaction">事务</param>
        /// <returns></returns>
        public bool ModifyEmendLog(EmendLogInfo logInfo, DbTransaction transaction)
        {
            bool result = false;
            // The GUID is turned into a string and each single quote is doubled so it fits in the
            // quoted SQL literal, e.g. a'b becomes a''b. The check runs in the caller's
            // transaction.
            bool IsExist = emendDAL.ExistByCondition(string.Format("GUID='{0}'", string.Concat(logInfo.GUID).Replace("'", "''")), transaction);
            if (!IsExist)
            {
                // A missing GUID means a new record, so it is inserted in the same transaction;
                // the method returns the insert's result.
                result = emendDAL.Insert(logInfo, transaction);
            }
            else
            {
                // An existing GUID is updated in place, so saving twice does not create duplicate
                // rows.
                result = emendDAL.Update(logInfo, transaction);
            }
            return result;
        }
        #endregion
    }
}
