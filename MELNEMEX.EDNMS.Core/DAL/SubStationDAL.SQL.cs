/*
 * SQL text used by SubStationDAL against cux_nms_substation and VisioImageInfo; the @p_StationID
 * queries take a station id parameter.
 */
namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 厂站DAL 的SQL语句
    /// </summary>
    public partial class SubStationDAL
    {
        private const string SQLCMD_SELECT_BY_ID_TMPL = "select StationID, StationName from cux_nms_substation where StationID = @p_StationID";
        /// <summary>
        /// string.Format fills {0} with a whole WHERE condition, so the caller supplies complete
        /// SQL there.
        /// </summary>
        private const string SQLCMD_DELETE_BY_CONDITION_TMPL = "delete from cux_nms_substation where {0}";
        private const string SQLCMD_SELECT_ALL = "select StationID, StationName from cux_nms_substation order by StationName";
        // 站内图纸的锁定人
        private const string SQLCMD_SELECT_LOCKEDPERSON = "select LockPerson as LockedPerson from VisioImageInfo where StationID = @p_StationID";
    }
}
