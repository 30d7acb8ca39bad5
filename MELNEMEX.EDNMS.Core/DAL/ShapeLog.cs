/*
 * Keeps an in-memory log of shape operations, grouped first by shape type and then by ShapeGuid. A
 * type's group is created the first time a shape of that type is added, and its table name is
 * looked up through the device table class at that point. Adding the same guid again only updates
 * the stored status. IsLogged and GetShape only read the collection, and GetShape matches on
 * ShapeID rather than the guid.
 */
using System.Collections.Generic;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 图元操作日志
    /// </summary>
    public class ShapeLog
    {
        /// <summary>
        /// 设备表操作类
        /// </summary>
        DeviceTableDAL deviceDAL;
        /// <summary>
        /// 图元集合，Key-图元主键ShapeType,value-图元操作日志类型
        /// </summary>
        private Dictionary<string, ShapeTypeLogInfo> shapeTypeCollection;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeLog()
        {
            deviceDAL = new DeviceTableDAL();
            this.shapeTypeCollection = new Dictionary<string, ShapeTypeLogInfo>();
        }

        /// <summary>
        /// 图元集合属性
        /// </summary>
        public Dictionary<string, ShapeTypeLogInfo> ShapeTypeCollection
        {
            get { return shapeTypeCollection; }
            // Assigning a new dictionary replaces the whole log, so every later add and lookup
            // works on the assigned instance.
            set { shapeTypeCollection = value; }
        }

        /// <summary>
        /// 根据图元类型获取图元操作日志类型
        /// </summary>
        /// <param name="shapeLogInfo">图元类</param>
        /// <returns></returns>
        private ShapeTypeLogInfo GetShapeTypeInfo(ShapeLogInfo shapeLogInfo)
        {

            ShapeTypeLogInfo shapeTypeInfo;

            bool isNeedInitShapeTypeInfo;
            if (shapeTypeCollection.ContainsKey(shapeLogInfo.ShapeType))
            {
                isNeedInitShapeTypeInfo = false;
                shapeTypeInfo = shapeTypeCollection[shapeLogInfo.ShapeType];
            }
            else
            {
                isNeedInitShapeTypeInfo = true;
                shapeTypeInfo = new ShapeTypeLogInfo();
            }

            // Only a shape type not yet in the collection is set up and added, so GetTableName
            // runs once per type and later calls reuse the cached entry.
            if (isNeedInitShapeTypeInfo)
            {
                shapeTypeInfo.ShapeType = shapeLogInfo.ShapeType;

                shapeTypeInfo.ShapeTableName = deviceDAL.GetTableName(shapeLogInfo.ShapeType);

                shapeTypeCollection.Add(shapeLogInfo.ShapeType, shapeTypeInfo);
            }
            return shapeTypeInfo;
        }

        /// <summary>
        /// 增加图元操作日志
        /// </summary>
        /// <param name="shapeLogInfo">图元类</param>
        public void AddLog(ShapeLogInfo shapeLogInfo)
        {
            ShapeTypeLogInfo shapeType = GetShapeTypeInfo(shapeLogInfo);
            bool isNewShape;
            // Within a type, entries are keyed by ShapeGuid, not ShapeID.
            if (shapeType.ShapeColloction.ContainsKey(shapeLogInfo.ShapeGuid))
                isNewShape = false;
            else isNewShape = true;
            if (isNewShape)
            {
                shapeType.ShapeColloction.Add(shapeLogInfo.ShapeGuid, shapeLogInfo);
            }
            else
            {
                // For a repeated guid only the status is copied. If the first add had ShapeName
                // "A" and a later add has "B" with a new status, the stored entry keeps "A" but
                // takes the new status.
                shapeType.ShapeColloction[shapeLogInfo.ShapeGuid].ShapeStatus = shapeLogInfo.ShapeStatus;
            }
        }

        /// <summary>
        /// 操作日志中是否存在图元
        /// </summary>
        /// <param name="shape">图元类</param>
        /// <returns>是否存在</returns>
        public bool IsLogged(ShapeLogInfo shape)
        {
            bool isLogged;
            // The && short-circuits, so an unknown type returns false instead of the indexer
            // throwing on a missing key.
            if (this.shapeTypeCollection.ContainsKey(shape.ShapeType) && this.shapeTypeCollection[shape.ShapeType].ShapeColloction.ContainsKey(shape.ShapeGuid))
                isLogged = true;
            else isLogged = false;
            return isLogged;
        }

        /// <summary>
        /// 获取图元操作日志
        /// </summary>
        /// <param name="shapeType">图元类型ID</param>
        /// <param name="shapeId">图元ID</param>
        /// <returns>图元操作日志类</returns>
        public ShapeLogInfo GetShape(string shapeType, string shapeId)
        {
            ShapeLogInfo retShapeLogInfo = null;

            if (shapeTypeCollection.ContainsKey(shapeType))
            {
                // The loop scans every shape of the type and does not stop at the first match, so
                // when several entries share a ShapeID the last one enumerated wins. The method
                // returns null when the type is unknown or no entry matches.
                foreach (var shapeLogInfo in shapeTypeCollection[shapeType].ShapeColloction.Values)
                {
                    if (shapeLogInfo.ShapeID == shapeId)
                    {
                        retShapeLogInfo = shapeLogInfo;
                    }
                }
            }
            return retShapeLogInfo;
        }
    }
}
