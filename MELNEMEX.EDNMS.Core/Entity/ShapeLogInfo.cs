namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 图元操作日志信息类
    /// </summary>
    public class ShapeLogInfo
    {
        /// <summary>
        /// 图元类型
        /// </summary>
        private string shapeType;
        /// <summary>
        /// 图元ID
        /// </summary>
        private string shapeId;
        /// <summary>
        /// 图元Stencil ID
        /// </summary>
        private string shapeGuid;
        /// <summary>
        /// 图元状态
        /// </summary>
        private ShapeStatus shapeStatus;
        /// <summary>
        /// 图元名称
        /// </summary>
        private string shapeName;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeLogInfo()
        {
            // A new log entry defaults to NewShape. shapeType, shapeId, shapeGuid, shapeName and
            // Value all stay null until they are set.
            this.shapeStatus = ShapeStatus.NewShape;
        }

        /// <summary>
        /// 图元类型属性
        /// </summary>
        public string ShapeType
        {
            get { return shapeType; }
            set { shapeType = value; }
        }

        /// <summary>
        /// 图元ID属性
        /// </summary>
        public string ShapeID
        {
            get { return shapeId; }
            set { shapeId = value; }
        }


        /// <summary>
        /// Guid：对应Visio模板唯一标识
        /// </summary>
        public string ShapeGuid
        {
            get { return shapeGuid; }
            set { shapeGuid = value; }
        }

        /// <summary>
        /// 图元状态属性
        /// </summary>
        public ShapeStatus ShapeStatus
        {
            get { return shapeStatus; }
            set { shapeStatus = value; }
        }

        /// <summary>
        /// 图元名称
        /// </summary>
        public string ShapeName
        {
            get { return shapeName; }
            set { shapeName = value; }
        }

        /// <summary>
        /// 操作的值(图元的扩展属性)
        /// </summary>
        public string Value { get; set; }
    }
}
