/*
 * Groups the ShapeLogInfo entries of one shape type, together with its table name, in a
 * string-keyed dictionary. The constructor creates that dictionary empty so entries can be added
 * at once, while ShapeType and ShapeTableName stay null until assigned.
 */
using System.Collections.Generic;

namespace MELNEMEX.EDNMS.Entity
{
    public class ShapeTypeLogInfo
    {
        public ShapeTypeLogInfo()
        {
            ShapeColloction = new Dictionary<string, ShapeLogInfo>();
        }

        /// <summary>
        /// 图形类型
        /// </summary>
        public string ShapeType{ get; set; }

        /// <summary>
        /// 图形对应的表名
        /// </summary>
        public string ShapeTableName { get; set; }   

        /// <summary>
        /// 图形集合
        /// </summary>
        public Dictionary<string, ShapeLogInfo> ShapeColloction
        {
            get;
            set;
        }
    }
}
