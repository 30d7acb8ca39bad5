/*
 * Reads and writes rows of the ED_LossHistory table and maps each row to a LossHistoryInfo with
 * seven fields. Every public method opens the default database from DatabaseFactory, builds a SQL
 * text command, and then either executes it or reads its results. Write methods share
 * FillParameters for their named parameters, and read methods share ToEntity to turn the current
 * reader row into an entity. The methods keep no state between calls, so they can be called in any
 * order. Some methods splice a caller-supplied SQL fragment into the statement text, so that
 * fragment must already be valid SQL in the form each method expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELNEMEX.EDNMS.Entity;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 数据ED_LossHistory层
    /// </summary>
    public class LossHistoryDAL
    {
        #region 私有方法  
        /// <summary>
        /// 实体赋值
        /// </summary>
        /// <param name="r">数据</param>
        /// <returns>LossHistoryInfo</returns>
        private LossHistoryInfo ToEntity(IDataReader r)
        {
            LossHistoryInfo entity = null;
            // Reads by column name, so the SELECT lists in SelectByID, FindByCondition and
            // SelectAll must keep these seven column names. The caller must already have advanced
            // the reader onto a row.
            SmartDataReader dr = new SmartDataReader(r);
            entity = new LossHistoryInfo();
            entity.ID = dr.GetString("ID");
            entity.VisioID = dr.GetString("VisioID");
            entity.LineLoss = dr.GetDouble("LineLoss");
            entity.LossRate = dr.GetString("LossRate");
            entity.AddTime = dr.GetDateTime("AddTime");
            entity.Operator = dr.GetString("Operator");
            entity.CalculateType = dr.GetString("CalculateType");
            return entity;
        }
        /// <summary>
        /// 增删改操作赋参数值
        /// </summary>
        /// <param name="db">Database</param>
        /// <param name="dc">DbCommand</param>
        /// <param name="entity">LossHistoryInfo</param>
        private void FillParameters(Database db, DbCommand dc, LossHistoryInfo entity)
        {
            // Adds all seven columns, including ID, so the same set serves both Insert (every
            // value inserted) and Update (ID used in the WHERE clause, the rest in SET). The
            // DbTypes here must agree with what ToEntity reads back, e.g. LineLoss as Double and
            // LossRate as String.
            db.AddInParameter(dc, "ID", DbType.String, entity.ID);
            db.AddInParameter(dc, "VisioID", DbType.String, entity.VisioID);
            db.AddInParameter(dc, "LineLoss", DbType.Double, entity.LineLoss);
            db.AddInParameter(dc, "LossRate", DbType.String, entity.LossRate);
            db.AddInParameter(dc, "AddTime", DbType.DateTime, entity.AddTime);
            db.AddInParameter(dc, "Operator", DbType.String, entity.Operator);
            db.AddInParameter(dc, "CalculateType", DbType.String, entity.CalculateType);
        }
        #endregion

        #region 写操作方法
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">LossHistoryInfo</param>
        public bool Insert(LossHistoryInfo entity)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            bool result = false;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = @"INSERT INTO ED_LossHistory(ID,VisioID,LineLoss,LossRate,AddTime,Operator,CalculateType)VALUES(@ID,@VisioID,@LineLoss,@LossRate,@AddTime,@Operator,@CalculateType)";
            dc = db.GetSqlStringCommand(sqlCmd);
            this.FillParameters(db, dc, entity);
            db.ExecuteNonQuery(dc);
            // Returns true whenever ExecuteNonQuery returns without throwing. The affected row
            // count is not checked, and a database error surfaces as an exception, not as false.
            result = true;
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">LossHistoryInfo</param>
        public bool Update(LossHistoryInfo entity)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            bool result = false;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = @"UPDATE ED_LossHistory SET  VisioID=@VisioID,LineLoss=@LineLoss,LossRate=@LossRate,AddTime=@AddTime,Operator=@Operator,CalculateType=@CalculateType WHERE ID=@ID";
            dc = db.GetSqlStringCommand(sqlCmd);
            this.FillParameters(db, dc, entity);
            // If no row has the given ID, zero rows change, yet the method still returns true
            // below.
            db.ExecuteNonQuery(dc);
            result = true;
            return result;
        }
        /// <summary>
        /// 根据ID删除一条数据
        /// </summary>
        /// <param name="ID">记录ID</param>
        public bool DeleteByID(string ID)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            bool result = false;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = @"DELETE FROM ED_LossHistory WHERE ID=@ID";
            dc = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dc, "ID", DbType.String, ID);
            // Deleting an ID that does not exist still completes and returns true.
            db.ExecuteNonQuery(dc);
            result = true;
            return result;
        }
        /// <summary>
        /// 判断ID是否已存在
        /// </summary>
        /// <param name="ID">记录ID</param>
        /// <returns>Bool</returns>
        public bool ExistByID(string ID)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            int result = 0;
            bool resultValue = false;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = @"SELECT COUNT(*) FROM ED_LossHistory WHERE ID=@ID";
            dc = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dc, "ID", DbType.String, ID);
            // COUNT(*) gives the number of rows with this ID. For example, 0 yields false and 1 or
            // more yields true.
            result = Convert.ToInt32(db.ExecuteScalar(dc));
            if (result <= 0)
            {
                resultValue = false;
            }
            else
            {
                resultValue = true;
            }
            return resultValue;
        }
        #endregion

        #region 读取返回实体操作
        /// <summary>
        /// 根据ID获取数据
        /// </summary>
        /// <param name="ID">记录ID</param>
        /// <returns>LossHistoryInfo</returns>
        public LossHistoryInfo SelectByID(string ID)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            LossHistoryInfo result = null;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = @"SELECT ID,VisioID,LineLoss,LossRate,AddTime,Operator,CalculateType FROM ED_LossHistory WHERE ID=@ID";
            dc = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dc, "ID", DbType.String, ID);
            using (IDataReader dr = db.ExecuteReader(dc))
            {
                // Only the first row is read. If no row matches, result stays null, so callers
                // must check for null.
                if (dr.Read())
                {
                    result = this.ToEntity(dr);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据条件带出相关的记录
        /// </summary>
        /// <param name="condition">条件字符串</param>
        /// <returns>List<LossHistoryInfo></returns>
        public List<LossHistoryInfo> FindByCondition(string condition)
        {
            List<LossHistoryInfo> result = new List<LossHistoryInfo>();
            LossHistoryInfo entity = null;
            Database db = DatabaseFactory.CreateDatabase();
            // The condition is placed verbatim after WHERE, so "VisioID='A1'" gives "... WHERE
            // VisioID='A1'". It must be a complete SQL predicate without its own WHERE keyword.
            string sqlCmd = string.Format(@"SELECT ID,VisioID,LineLoss,LossRate,AddTime,Operator,CalculateType FROM ED_LossHistory WHERE {0}", condition);
            DbCommand dc = db.GetSqlStringCommand(sqlCmd);
            using (IDataReader dr = db.ExecuteReader(dc))
            {
                // Each row becomes a new entity. No match gives an empty list, never null.
                while (dr.Read())
                {
                    entity = this.ToEntity(dr);
                    result.Add(entity);
                }
            }
            return result;
        }
        #endregion

        #region 读取返回集合操作
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>List<LossHistoryInfo></returns>
        public List<LossHistoryInfo> SelectAll()
        {
            List<LossHistoryInfo> result = new List<LossHistoryInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            string sqlCmd = @"SELECT ID,VisioID,LineLoss,LossRate,AddTime,Operator,CalculateType FROM ED_LossHistory";
            DbCommand dc = db.GetSqlStringCommand(sqlCmd);
            LossHistoryInfo entity = null;
            using (IDataReader dr = db.ExecuteReader(dc))
            {
                // Loads the whole table into memory in reader order. No ORDER BY is given, so the
                // database decides the order.
                while (dr.Read())
                {
                    entity = this.ToEntity(dr);
                    result.Add(entity);
                }
            }
            return result;
        }
        /// <summary>
        /// 根据条件删除一条或多条数据
        /// </summary>
        /// <param name="condition">条件字符串</param>
        public bool DeleteByCondition(string condition)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            bool result = false;
            // A null or empty condition returns false without touching the database, so the
            // statement is never run as a DELETE with nothing after WHERE.
            if (condition != null && condition != string.Empty)
            {
                db = DatabaseFactory.CreateDatabase();
                sqlCmd = String.Format(@"DELETE FROM ED_LossHistory WHERE {0}", condition);
                dc = db.GetSqlStringCommand(sqlCmd);
                db.ExecuteNonQuery(dc);
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        #endregion

        #region 返回DataTable结果集
        /// <summary>
        /// 根据条件绑定数据
        /// </summary>
        /// <param name="condition">条件</param>
        public DataTable GetSearchData(string condition)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dc;
            DataTable dt = null;
            // Formatting with no arguments leaves the text unchanged. This query selects all
            // columns with *, unlike the explicit column lists in the other methods, so the
            // DataTable's columns follow the table's current layout.
            sqlCmd = string.Format(@"SELECT * FROM ED_LossHistory", new object[0]);
            // Unlike FindByCondition, no WHERE is added here: the condition is appended right
            // after the table name. It must start with a space and carry its own keyword, e.g. "
            // WHERE Operator='x'" or " ORDER BY AddTime". A null or empty condition adds nothing,
            // and every row is returned.
            sqlCmd = string.Concat(sqlCmd, condition);
            db = DatabaseFactory.CreateDatabase();
            dc = db.GetSqlStringCommand(sqlCmd);
            // The query produces one result set, which becomes the first table of the DataSet.
            dt = db.ExecuteDataSet(dc).Tables[0];
            return dt;
        }
        #endregion
    }
}
