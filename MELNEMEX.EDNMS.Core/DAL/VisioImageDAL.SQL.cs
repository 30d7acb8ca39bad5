/*
 * SQL text for saving drawings in VisioImageInfo, with every value passed as a named @ parameter.
 */
namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// VisioImageDAL 的SQL语句
    /// </summary>
    public partial class VisioImageDAL
    {
        /// <summary>
        /// The insert sets every listed column except ApproveTime. Of the two updates below, only
        /// the first writes ApproveStatus and stamps ApproveTime with the database's NOW().
        /// </summary>
        private const string InsertVisioSql = "INSERT INTO VisioImageInfo(VisioID,VisioName,StationID,VisioType,VisioImage,ApproveStatus,LockPerson,TemplateID) VALUES(@VisioID,@VisioName,@StationID,@VisioType,@VisioImage,@ApproveStatus,@LockPerson,@TemplateID)";

        // 保存并更新审核状态，记下审核时间
        private const string UpdateVisioApproveTimeSql = "UPDATE VisioImageInfo SET VisioName=@VisioName,StationID=@StationID,VisioType=@VisioType,VisioImage=@VisioImage,ApproveStatus=@ApproveStatus,LockPerson=@LockPerson,TemplateID=@TemplateID,ApproveTime=NOW() WHERE VisioID=@VisioID";

        // 保存，审核状态与审核时间不变
        private const string UpdateVisioNoApprpveTimeSql = "UPDATE VisioImageInfo SET VisioName=@VisioName,StationID=@StationID,VisioType=@VisioType,VisioImage=@VisioImage,LockPerson=@LockPerson,TemplateID=@TemplateID WHERE VisioID=@VisioID";
    }
}
