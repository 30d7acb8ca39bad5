/*
 * Defines the project edition and the MariaDB SQL for power-cut analysis. CurrProjectVersion holds
 * the edition as an int, so it is compared with a cast of EnumProjectVersion. Every PPSql
 * statement filters or fills by login IP, so each client's connection model, break points,
 * analysed equipment and saved results stay apart in D_0002, T_PowerCutBreakPoint,
 * T_PowerCutEquipment and T_PowerCutInfo. Most statements are format strings whose {n} slots
 * receive IDs and the login IP as text. The insert statements use @ parameters, except the save
 * time, which is formatted in.
 */
namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 项目版本
    /// </summary>
    public enum EnumProjectVersion
    {
        /// <summary>
        /// 标准版: 图形编辑和停电分析
        /// </summary>
        STANDARD = 0,

        /// <summary>
        /// 运行版: 不保存停电分析结果
        /// </summary>
        OPERATOR = 1
    }

    /// <summary>
    /// 停电分析的公共定义
    /// </summary>
    public static class Commons
    {
        /// <summary>
        /// 当前项目版本
        /// </summary>
        public static int CurrProjectVersion = (int)EnumProjectVersion.STANDARD;

        /// <summary>
        /// 停电分析的SQL语句和列名 (MariaDB)
        /// 连接模型D_0002: 每个客户端(LoginIP)一份, 每个图元一行, CONNECT_SHAPES为相连设备"SH{id},SH{id},",
        /// 切改形式为电源机房的是电源, DEPTH为离电源的级数; 离电源远一级的相连设备为下级设备
        /// </summary>
        public static class PPSql
        {
            #region 列名

            /// <summary>
            /// Column of T_PowerCutBreakPoint that AddBreakPoint fills with the selected shape ID.
            /// </summary>
            public const string BreakPointId = "BreakPointId";
            /// <summary>
            /// ElecrityParentId and ElecrityModeIds are the two columns returned by
            /// GetCompareSubEquipmentSearch_Access. That query matches b to a when b is one level
            /// deeper and either shape lists the other in CONNECT_SHAPES. For example, if shape 7
            /// at depth 2 has CONNECT_SHAPES "SH12,SH3," and shape 12 is at depth 3, the row is 7
            /// and "12". The query aggregates without GROUP BY, so it always returns one row, and
            /// IFNULL makes the list "" when there is no lower device.
            /// </summary>
            public const string ElecrityParentId = "ElecrityParentId";
            public const string ElecrityModeIds = "ElecrityModeIds";
            /// <summary>
            /// ModelId, Type, Length, GUID and DeviceType are the aliases returned by
            /// GetComparePowerCutEquipment_Access and are also columns of T_PowerCutEquipment.
            /// ModelId is built as "SH" plus the shape ID, so shape 7 gives "SH7". Type is always
            /// '停电设备' and Length is always 0.
            /// </summary>
            public const string ModelId = "ModelId";
            public const string Type = "Type";
            public const string Length = "Length";
            public const string GUID = "GUID";
            public const string DeviceType = "DeviceType";
            /// <summary>
            /// Alias in GetCompareConnectionSqlString for the count of T_EDS_ATTACH_USER rows whose
            /// DEVICEID equals the saved row's GUID. It is 0 when no user is attached.
            /// </summary>
            public const string Num = "Num";

            #endregion

            #region 值

            /// <summary>
            /// 断开点记录的类型
            /// </summary>
            public const string BreakPointType = "断开点";

            /// <summary>
            /// 断开点记录的设备类型
            /// </summary>
            public const string BreakPointDeviceType = "断开点";

            /// <summary>
            /// 停电设备的保存时间
            /// </summary>
            public const string InsertRectifierChargerPowerCutInfo_Access = "CURRENT_TIMESTAMP";

            #endregion

            #region 连接模型

            /// <summary>
            /// 清除连接模型和断开点 {0}=LoginIP
            /// </summary>
            public const string GetCompareClearConnectionSql_Access =
                "DELETE FROM D_0002 WHERE LOGIN_IP='{0}'; DELETE FROM T_PowerCutBreakPoint WHERE LoginIP='{0}'";

            /// <summary>
            /// 清除停电分析的设备 {0}=LoginIP
            /// </summary>
            public const string GetPowerCutClearConnectionSql = "DELETE FROM T_PowerCutEquipment WHERE LoginIP='{0}'";

            /// <summary>
            /// 增加断开点(选中的图元) {0}=图元ID {1}=LoginIP
            /// </summary>
            public const string AddBreakPoint = "INSERT INTO T_PowerCutBreakPoint(LoginIP,BreakPointId) VALUES('{1}',{0})";

            /// <summary>
            /// 按离电源的级数给连接模型编号, 返回在模型中的断开点 {0}=LoginIP
            /// </summary>
            public const string GetBreakPointIdList = "CALL PowerCutBreakPoints('{0}')";

            /// <summary>
            /// 设备的下级设备(离电源远一级的相连设备), 以';'分隔 {0}=设备图元ID {1}=LoginIP
            /// </summary>
            public const string GetCompareSubEquipmentSearch_Access = @"SELECT {0} AS ElecrityParentId,
    IFNULL(GROUP_CONCAT(b.SHAPE_ID ORDER BY b.SHAPE_ID SEPARATOR ';'),'') AS ElecrityModeIds
    FROM D_0002 a JOIN D_0002 b ON b.LOGIN_IP=a.LOGIN_IP AND b.DEPTH=a.DEPTH+1
    AND (FIND_IN_SET(CONCAT('SH',b.SHAPE_ID),a.CONNECT_SHAPES)>0 OR FIND_IN_SET(CONCAT('SH',a.SHAPE_ID),b.CONNECT_SHAPES)>0)
    WHERE a.SHAPE_ID={0} AND a.LOGIN_IP='{1}'";

            /// <summary>
            /// 连接模型中的一个设备 {0}=设备图元ID {1}=LoginIP
            /// </summary>
            public const string GetComparePowerCutEquipment_Access = @"SELECT CONCAT('SH',SHAPE_ID) AS ModelId, '停电设备' AS Type, 0 AS Length,
    LOGIN_IP AS LoginIP, EQUIP_GUID AS GUID, POWER_CUT_FORM AS DeviceType
    FROM D_0002 WHERE SHAPE_ID={0} AND LOGIN_IP='{1}'";

            /// <summary>
            /// 增加停电分析的设备
            /// </summary>
            public const string AddPowerCutEquipmentNoParamer_Access = @"INSERT INTO T_PowerCutEquipment(ID,PID,ModelId,Type,Length,LoginIP,GUID,DeviceType,BelongTo)
    VALUES(@ID,@PID,@ModelId,@Type,@Length,@LoginIP,@GUID,@DeviceType,@BelongTo)";

            #endregion

            #region 停电设备

            /// <summary>
            /// 停电分析得到的设备(不含断开点) {0}=LoginIP
            /// </summary>
            public const string GetCompareHasElectEquipment = @"SELECT ID, GUID, Length, LoginIP, ModelId, PID, Type, DeviceType
    FROM T_PowerCutEquipment WHERE LoginIP='{0}' AND PID<>-1";

            /// <summary>
            /// 停电设备是否已保存 {0}=LoginIP {1}=ID
            /// </summary>
            public const string GetCompareRectifierChargerCount_Access = "SELECT COUNT(*) FROM T_PowerCutInfo WHERE LoginIP='{0}' AND ID={1}";

            /// <summary>
            /// 保存停电设备 {0}=保存时间
            /// </summary>
            public const string InsertRectifierChargerDataPowerCutInfo_Access = @"INSERT INTO T_PowerCutInfo(ID,SaveTime,GUID,DeviceType,ModelId,Length,LoginIP)
    VALUES(@ID,{0},@GUID,@DeviceType,@ModelId,@Length,@LoginIP)";

            /// <summary>
            /// 再次保存停电设备 {0}=保存时间 {1}=LoginIP {2}=ID
            /// </summary>
            public const string UpdateRectifierChargerDataPowerCutInfo_Access = "UPDATE T_PowerCutInfo SET SaveTime={0} WHERE LoginIP='{1}' AND ID={2}";

            /// <summary>
            /// 保存的停电设备, Num为依附在设备上的电力用户数 {0}=LoginIP
            /// </summary>
            public const string GetCompareConnectionSqlString = @"SELECT e.ID, e.GUID, e.DeviceType, e.ModelId, e.Length,
    (SELECT COUNT(*) FROM T_EDS_ATTACH_USER u WHERE u.DEVICEID=e.GUID) AS Num
    FROM T_PowerCutInfo e WHERE e.LoginIP='{0}' ORDER BY e.ID";

            /// <summary>
            /// 清除保存的停电设备 {0}=LoginIP
            /// </summary>
            public const string DeleteCompareConnectionSqlString_Access = "DELETE FROM T_PowerCutInfo WHERE LoginIP='{0}'";

            #endregion
        }
    }
}
