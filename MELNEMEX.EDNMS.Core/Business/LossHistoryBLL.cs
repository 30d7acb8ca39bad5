/*
 * Exposes loss history records through one LossHistoryDAL created in the constructor: lookup by
 * drawing element, lookup by id, deletion, insertion and a free-form search returning a DataTable.
 * Each method forwards to the data layer and returns its result unchanged.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.EDNMS.DAL;
using System.Data;

namespace MELNEMEX.EDNMS.Business
{
    public class LossHistoryBLL
    {
        #region Private Field

        private LossHistoryDAL _lossHistoryDAL;

        #region Constructor
        public LossHistoryBLL()
        {
            _lossHistoryDAL = new LossHistoryDAL();
        }
        #endregion


        #endregion


        /// <summary>
        /// 根据图元ID获取损耗参数
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public List<LossHistoryInfo> GetAllByVisio(string visioID)
        {
            // Null becomes an empty string and each single quote is doubled before the value is
            // embedded in the filter, so a'b yields VisioID='a''b'.
            string condition = string.Format("VisioID='{0}'", (visioID ?? string.Empty).Replace("'", "''"));
            return _lossHistoryDAL.FindByCondition(condition);
        }


        public LossHistoryInfo GetLossHistory(string id)
        {
            return _lossHistoryDAL.SelectByID(id);
        }

        /// <summary>
        /// 根据id删除损耗参数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByID(string id)
        {
            return _lossHistoryDAL.DeleteByID(id);
        }

        /// <summary>
        /// 向历史参数插入数据
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool Insert(LossHistoryInfo info)
        {
            return _lossHistoryDAL.Insert(info);
        }

        public DataTable GetSearchData(string condition)
        {
            return _lossHistoryDAL.GetSearchData(condition);
        }

    }
}
