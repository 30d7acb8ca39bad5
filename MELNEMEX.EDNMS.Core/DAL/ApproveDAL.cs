/*
 * Records and queries the approval trail of a Visio drawing in MELNEMEX_APPROVE_PROCESS and keeps
 * the ApproveStatus column of VisioImageInfo in step with it. Approve is the main path: it inserts
 * one process row and picks a status string from StatusConfig by step type and pass flag, checking
 * earlier rows through the count methods. It then writes that status back, so the insert and the
 * update share the caller's transaction. The If* and IsSubmitted checks all go through
 * CheckStatus, which counts matching rows for one drawing. GetApproveInfos reads the trail back
 * through GetApproveInfo, while the delete and publish methods remove rows or run a stored
 * procedure.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 审核状态
    /// </summary>
    public class ApproveDAL
    {
        /// <summary>
        /// Maps the current row of an open reader to an ApproveProcessInfo, so the caller must
        /// already have advanced the reader with Read. Columns are looked up by the name constants
        /// on ApproveProcessInfo, so any SELECT feeding this method must return columns or aliases,
        /// such as VISIO_NAME, with those names.
        /// </summary>
        private ApproveProcessInfo GetApproveInfo(IDataReader reader)
        {
            ApproveProcessInfo approveInfo = new ApproveProcessInfo();

            SmartDataReader dr = new SmartDataReader(reader);

            approveInfo.ID = dr.GetInt32(ApproveProcessInfo.__ID);
            approveInfo.VisioID = dr.GetString(ApproveProcessInfo.__VisioID);
            // The type column holds the enum's integer as text, the form AddParameter writes, so
            // it is parsed back: a stored "3" becomes (ApproveType)3. Text that is not an integer
            // makes Convert.ToInt32 throw.
            approveInfo.ApproveType =(ApproveType) Convert.ToInt32(dr.GetString(ApproveProcessInfo.__ApproveType));
            approveInfo.Approver = dr.GetString(ApproveProcessInfo.__Approver);
            approveInfo.IsPass = dr.GetBoolean(ApproveProcessInfo.__IsPass);
            approveInfo.Notes = dr.GetString(ApproveProcessInfo.__Notes);
            approveInfo.ApproveDate = dr.GetDateTime(ApproveProcessInfo.__ApproveDate);
            approveInfo.Group = dr.GetInt32(ApproveProcessInfo.__Group);
            approveInfo.VisioName = dr.GetString(ApproveProcessInfo.__VisioName);

            return approveInfo;
        }

        /// <summary>
        /// Binds each field of approveInfo as an input parameter named by the ApproveProcessInfo
        /// constants, so the SQL it is paired with must use matching placeholder names.
        /// </summary>
        private void AddParameter(Database db, DbCommand cmd, ApproveProcessInfo approveInfo)
        {
            // The cast makes the type bind as its integer text, e.g. "3", rather than the enum
            // member name; the type-specific count checks below compare APPROVER_TYPE against that
            // same quoted form.
            int ApproveType = (int)approveInfo.ApproveType;

            db.AddInParameter(cmd, ApproveProcessInfo.__ID, DbType.Int32, approveInfo.ID);
            db.AddInParameter(cmd, ApproveProcessInfo.__VisioID, DbType.String, approveInfo.VisioID);
            db.AddInParameter(cmd, ApproveProcessInfo.__ApproveType, DbType.String, ApproveType.ToString());
            db.AddInParameter(cmd, ApproveProcessInfo.__Approver, DbType.String, approveInfo.Approver);
            db.AddInParameter(cmd, ApproveProcessInfo.__IsPass, DbType.Boolean, approveInfo.IsPass);
            db.AddInParameter(cmd, ApproveProcessInfo.__Notes, DbType.String, approveInfo.Notes);
            db.AddInParameter(cmd, ApproveProcessInfo.__ApproveDate, DbType.DateTime, approveInfo.ApproveDate);
            db.AddInParameter(cmd, ApproveProcessInfo.__Group, DbType.Int32, approveInfo.Group);
            
        }

        /// <summary>
        /// 更新审核状态
        /// </summary>
        /// <returns></returns>
        public bool UpdateApproveStatus(string strApproveStatus, string visioId,System.Data.Common.DbTransaction transaction)
        {
            string strSql = string.Empty;

            // Sets the status on every VisioImageInfo row with a matching VisioID; if no row
            // matches, nothing changes and the method still returns true.
            strSql = "UPDATE VisioImageInfo SET ApproveStatus=@ApproveStatus WHERE VisioID=@VisioID";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand(strSql);
            db.AddInParameter(cmd, "@ApproveStatus", DbType.String, strApproveStatus);
            db.AddInParameter(cmd, "@VisioID", DbType.String, visioId);
            // Joins the caller's transaction, so the status change commits or rolls back together
            // with the process row that Approve inserts first.
            db.ExecuteNonQuery(cmd, transaction);
            return true;
        }



        /// <summary>
        /// 流程表插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Insert(ApproveProcessInfo entity, System.Data.Common.DbTransaction transaction)
        {
            Database db = DatabaseFactory.CreateDatabase();



            string strSql = @"INSERT INTO MELNEMEX_APPROVE_PROCESS( 
                              VISID_ID,       
                              APPROVER_TYPE,       
                              APPROVER,      
                              IS_PASS,       
                              NOTES,       
                              APPROVE_DATE,
                              GROUP_FLAG
                             )VALUES(  
                              @VISID_ID,      
                              @APPROVER_TYPE,       
                              @APPROVER,      
                              @IS_PASS,    
                              @NOTES,       
                              @APPROVE_DATE,
                              @GROUP_FLAG  
                     )";


            DbCommand cmd = db.GetSqlStringCommand(strSql);


            this.AddParameter(db, cmd, entity);


            // The method returns true whenever ExecuteNonQuery completes; a database failure
            // surfaces as an exception, not as a false result.
            db.ExecuteNonQuery(cmd, transaction);


            return true;
        }

        public List<ApproveProcessInfo> GetApproveInfos(string visioID)
        {
            // The subquery fetches the drawing's name for each row so GetApproveInfo can fill
            // VisioName; rows come back highest ID first.
            string strSql = @"SELECT 
                                   ID,       
                                   VISID_ID,       
                                   APPROVER_TYPE,       
                                   APPROVER,      
                                   IS_PASS,       
                                   NOTES,       
                                   APPROVE_DATE,
                                   CreateDate,
                                   GROUP_FLAG,
                                   (SELECT VisioName FROM VisioImageInfo WHERE VisioID=VISID_ID) AS VISIO_NAME
                                   FROM MELNEMEX_APPROVE_PROCESS WHERE VISID_ID=@VisioID Order by ID DESC";
            List<ApproveProcessInfo> approveInfos = new List<ApproveProcessInfo>();
            ApproveProcessInfo approveInfo = null;
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand cmd = db.GetSqlStringCommand(strSql);
            db.AddInParameter(cmd, "@VisioID", DbType.String, visioID);
            // The using block disposes the reader even if mapping a row throws.
            using (IDataReader reader = db.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    approveInfo = GetApproveInfo(reader);
                    approveInfos.Add(approveInfo);
                }
            }
            // An unknown visioID yields an empty list, not null.
            return approveInfos;
        }

        /// <summary>
        /// 删除相关审核信息
        /// </summary>
        /// <param name="visioId">视图Id</param>
        public bool DeleteApproveInfo(string visioId,System.Data.Common.DbTransaction transaction)
        {
            String strSql = String.Empty;

            Database db = DatabaseFactory.CreateDatabase();

            strSql = "DELETE FROM MELNEMEX_APPROVE_PROCESS WHERE VISID_ID=@VisioID";

            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, visioId);


            // With a null transaction the delete runs by itself; otherwise it joins the caller's
            // transaction and is undone if that transaction rolls back.
            if (transaction == null)
            {
                db.ExecuteNonQuery(dbCommand);
            }
            else {
                db.ExecuteNonQuery(dbCommand, transaction);
            }

            

            return true;
        }

        /// <summary>
        /// 删除相关审核信息
        /// </summary>
        /// <param name="id"></param>
        public bool DeleteApproveInfoByID(int id)
        {
            String strSql = String.Empty;
            Database db = DatabaseFactory.CreateDatabase();

            // The integer id is written into the statement text as a quoted literal instead of
            // being bound as a parameter.
            strSql = String.Format("DELETE FROM MELNEMEX_APPROVE_PROCESS WHERE ID='{0}'", id);
            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            db.ExecuteNonQuery(dbCommand);
            return true;
        }


        /// <summary>
        /// 执行统计查询，结果大于0时返回true
        /// </summary>
        /// <param name="strSql">统计语句</param>
        /// <param name="visioID">视图ID</param>
        /// <returns></returns>
        private  Boolean CheckStatus(string strSql, string visioID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = null;

            int iCount = 0;
            bool bTemp = false;

            // strSql must contain the @VisioID placeholder and return a single number: a count of
            // 2 gives true, a count of 0 gives false.
            dbCommand= db.GetSqlStringCommand(strSql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, visioID);
            // ExecuteScalar is called without a transaction, so this count does not run inside any
            // transaction the caller holds open.
            iCount = Convert.ToInt32(db.ExecuteScalar(dbCommand));

            if (iCount > 0)
            {
                bTemp = true;
            }
            return bTemp;
        }

        /// <summary>
        /// 判断是在会签阶段
        /// </summary>
        /// <param name="visioID">视图ID</param>
        /// <returns></returns>
        public Boolean IfInProcess(string visioID)
        {
            String strSql = String.Empty;

            // True as soon as any process row of any type exists for the drawing.
            strSql = "SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS WHERE VISID_ID=@VisioID";

            return CheckStatus(strSql, visioID);
        }

        /// <summary>
        /// 判断是否可以条用发布版本
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public Boolean IfCanRelease(string visioID)
        {
            String strSql = String.Empty;

            // Same any-row count as IfInProcess, so it answers true once any step at all has been
            // recorded for the drawing.
            strSql = "SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS WHERE VISID_ID=@VisioID";

            return CheckStatus(strSql, visioID);

        }
        /// <summary>
        /// 判断视图是否已经被发布
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public Boolean IfPublished(string visioID)
        {
            
            String strSql = String.Empty;
            
            // The type value is inlined as quoted integer text to match how AddParameter stores
            // APPROVER_TYPE; only the drawing id is bound as a parameter.
            strSql = string.Format(@"SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS
             WHERE VISID_ID=@VisioID AND APPROVER_TYPE='{0}'", (int)ApproveType.发布);

            return CheckStatus(strSql, visioID);

        }
        /// <summary>
        /// 判断视图是否已经复核
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public Boolean IfReviewed(string visioID)
        {
            String strSql = String.Empty;

            // Approve calls this while handling a passing 校对 step, to learn whether a 复核 row is
            // already on record.
            strSql = string.Format(@"SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS
             WHERE VISID_ID=@VisioID AND APPROVER_TYPE='{0}'", (int)ApproveType.复核);

            return CheckStatus(strSql, visioID);
            
        }
        /// <summary>
        /// 判断视图是否已经校对
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public Boolean IfProofed(string visioID)
        {
            String strSql = String.Empty;

            // Approve calls this while handling a passing 复核 step, to learn whether a 校对 row is
            // already on record.
            strSql = string.Format(@"SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS
             WHERE VISID_ID=@VisioID AND APPROVER_TYPE='{0}'", (int)ApproveType.校对);

            return CheckStatus(strSql, visioID);
        }

        /// <summary>
        /// 判断是否提交了
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public Boolean IsSubmitted(string visioID)
        {
            // True once a row of type ApproveType.提交 exists for the drawing.
            String strSql = string.Format(@"SELECT Count(ID) FROM MELNEMEX_APPROVE_PROCESS
            WHERE VISID_ID=@VisioID AND APPROVER_TYPE='{0}'", (int)ApproveType.提交);

            return CheckStatus(strSql, visioID);
        }


        /// <summary>
        /// 提交审核
        /// </summary>
        /// <param name="approveInfo"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public String Approve(ApproveProcessInfo approveInfo,System.Data.Common.DbTransaction transaction)
        {
            //插入流程表
            bool blResult= Insert(approveInfo, transaction);

            String strVisioId = String.Empty;
            String strApproveStatus = String.Empty;
            String strResult = String.Empty;
            // The process row is inserted before this switch runs, but it has the current step's
            // type, so it never satisfies the check for the other reviewer's type.
            ApproveType appType = approveInfo.ApproveType;

            bool blIsPass= approveInfo.IsPass;

            strVisioId = approveInfo.VisioID;


            // Trace for a passing 校对 step: if a 复核 row already exists the status becomes
            // AgreeProof, otherwise AgreeProofWaitReview. A failing step gives RepulseProof with
            // no lookup.
            switch (appType)
            {
                    //提交
                case ApproveType.提交:
                    strApproveStatus = MELNEMEX.EDNMS.Entity.StatusConfig.Submit;

                    break;
                    //校对,需判断是否已复核
                case ApproveType.校对:
                      if (blIsPass)
                      {
                          if (!IfReviewed(strVisioId))
                          {
                              strApproveStatus = StatusConfig.AgreeProofWaitReview;
                          }
                          else
                          {
                              strApproveStatus = StatusConfig.AgreeProof;
                          }
                      }
                      else {
                          strApproveStatus = StatusConfig.RepulseProof;
                      }
                    break;
                    //复核,需判断是否已校对
                case ApproveType.复核:
                      // This mirrors the 校对 case. Because each branch checks whether the other
                      // reviewer has passed already, whichever of the two passes second produces
                      // the plain agreed status.
                      if (blIsPass)
                      {
                          //判断校对人员是否存在
                          if(!IfProofed(strVisioId))
                          {
                              strApproveStatus = StatusConfig.AgreeReviewWaitProof;
                          }
                          else
                          {
                              strApproveStatus=StatusConfig.AgreeReview;
                          }
                        


                      }
                      else {
                          strApproveStatus = StatusConfig.RepulseReview;
                      }
                    break;
                    //发布
                case ApproveType.发布:
                      // Publishing needs no lookup: only the pass flag chooses between Release and
                      // RepulseRelease.
                      if (blIsPass)
                      {
                          strApproveStatus = StatusConfig.Release;
                      }
                      else {
                          strApproveStatus = StatusConfig.RepulseRelease;
                      }

                    break;


            }
            //更新相关检测表的状态
            UpdateApproveStatus(strApproveStatus,strVisioId,transaction);

            // The same status string that was written to VisioImageInfo is returned, so callers
            // can display it or branch on it.
            strResult = strApproveStatus;



            return strResult;
            
        }


        /// <summary>
        /// 发布视图
        /// </summary>
        /// <returns></returns>
        public bool PublishVisio(string visioID, System.Data.Common.DbTransaction transaction)
        {
            bool result = false;

            Database db = DatabaseFactory.CreateDatabase();

            // All publishing work is done inside the stored procedure MELNEMEX_PublishVisio. This
            // method only passes the drawing id and joins the caller's transaction.
            DbCommand cmd = db.GetStoredProcCommand("MELNEMEX_PublishVisio");

            db.AddInParameter(cmd, "@VISID_ID", System.Data.DbType.String, visioID);

            db.ExecuteNonQuery(cmd, transaction);
            // result becomes true only after the procedure runs without throwing; otherwise the
            // exception propagates and no value is returned.
            result = true;

            return result;
        }
    }
}
