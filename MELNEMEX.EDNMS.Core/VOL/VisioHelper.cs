namespace MELNEMEX.EDNMS.VOL
{
    /// <summary>
    /// 图元的单元格名称与取值
    /// </summary>
    public static class VisioHelper
    {
        /// <summary>
        /// 线损分析的连接模型：图元的形状数据、设备类别及写入连接模型的语句
        /// </summary>
        public static class LineLossModel
        {
            /// <summary>设备类型编码</summary>
            public const string EquipCode = "Prop.EquipTypeCode";
            /// <summary>设备GUID(有此单元格的相连图元才计入连接)</summary>
            public const string EquipGuid = "Prop.EquipGuid";
            /// <summary>位置(有此单元格的图元才进入连接模型)</summary>
            public const string Position = "Prop.Position";
            /// <summary>所在地点</summary>
            public const string LocationName = "Prop.LocationName";
            /// <summary>设备种类</summary>
            public const string EquipCategory = "Prop.EquipCategory";
            /// <summary>上端点</summary>
            public const string UpPoint = "Prop.UpPoint";
            /// <summary>下端点</summary>
            public const string DownPoint = "Prop.DownPoint";
            /// <summary>分组编码</summary>
            public const string GroupCode = "Prop.GroupCode";
            /// <summary>设备类别</summary>
            public const string EquipType = "Prop.EquipType";

            /// <summary>位置、地点的取值：变电站</summary>
            public const string SubStation = "变电站";
            /// <summary>
            /// These constants are used as literal text, so changing the text changes every value
            /// compared with or stored from them.
            /// </summary>
            public const string Cable = "电缆";
            public const string PoleSwitch = "柱上开关";
            public const string ReactiveCompensation = "无功补偿";
            public const string FuHe = "负荷";
            /// <summary>
            /// JieDian and Tower are the entries whose category code can be Branch, as the Branch
            /// summary states.
            /// </summary>
            public const string JieDian = "节点";
            public const string Tower = "杆塔";
            /// <summary>节点、杆塔的类别编码：分支</summary>
            public const string Branch = "分支";
            /// <summary>特殊设备在变电站内：电源</summary>
            public const string PowerSource = "电源";
            /// <summary>特殊设备在变电站外：出线</summary>
            public const string OutgoingLine = "出线";

            /// <summary>相连图元的编号，{0}为图元ID</summary>
            public const string ConnectedShapeFormat = "SH{0},";
            /// <summary>
            /// 写入连接模型：{0}GUID {1}图元ID {2}相连图元 {3}客户端IP {4}类别编码 {5}设备种类 {6}端点 {7}分组编码
            /// </summary>
            public const string InsertConnectionSql = "INSERT INTO t_LineLossConnection(ID,ShapeID,ConnectShapes,LoginIP,TypeCode,EquipCategory,PointCode,GroupCode)"
                                    + " VALUES('{0}',{1},'{2}','{3}','{4}','{5}','{6}','{7}')";
        }
    }
}
