/*
 * Passes SUM display configuration reads and writes straight through to one AssetsConfigDAL
 * created in the constructor. The data layer replaces the whole stored member list on change and
 * reads it back on get.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;

namespace MELNEMEX.EDNMS.Business
{
    public class AssetsConfigBLL
    {

        /// <summary>
        /// 字段
        /// </summary>
        AssetsConfigDAL _assetsConfigDAL;

        #region 构造
        public AssetsConfigBLL()
        {
            _assetsConfigDAL = new AssetsConfigDAL();
        }
        #endregion

        /// <summary>
        /// 更改SUM配置
        /// </summary>
        public bool ChangeSumConfig(List<string> configList)
        {
            return _assetsConfigDAL.ChangeSumConfig(configList);
        }

        /// <summary>
        /// 获取SUM展示配置信息
        /// </summary>
        public List<string> GetSumConfig()
        {
            return _assetsConfigDAL.GetSumConfig();
        }
    }
}
