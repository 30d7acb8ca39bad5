using System.Collections.Generic;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.Business
{
    /// <summary>
    /// 图元操作日志
    /// </summary>
    public class ShapeLogBLL
    {
        /// <summary>
        /// 图元操作日志
        /// </summary>
        ShapeLog shapeLog;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeLogBLL()
        {
            this.shapeLog = new ShapeLog();
        }

        /// <summary>
        /// 图元集合属性
        /// </summary>
        public Dictionary<string, ShapeTypeLogInfo> ShapeTypeCollection
        {
            get
            {
                return shapeLog.ShapeTypeCollection;
            }
        }

        /// <summary>
        /// 增加图元操作日志
        /// </summary>
        /// <param name="shapeLogInfo">图元类</param>
        public void AddLog(ShapeLogInfo shapeLogInfo)
        {
            shapeLog.AddLog(shapeLogInfo);
        }

        /// <summary>
        /// 操作日志中是否存在图元
        /// </summary>
        /// <param name="shape">图元类</param>
        /// <returns>是否存在</returns>
        public bool IsLogged(ShapeLogInfo shape)
        {
            return shapeLog.IsLogged(shape);
        }

        /// <summary>
        /// 获取图元操作日志
        /// </summary>
        /// <param name="shapeType">图元类型ID</param>
        /// <param name="shapeId">图元ID</param>
        /// <returns>图元操作日志类</returns>
        public ShapeLogInfo GetShape(string shapeType, string shapeId)
        {
            return shapeLog.GetShape(shapeType, shapeId);
        }
    }
}
