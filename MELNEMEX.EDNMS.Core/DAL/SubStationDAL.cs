/*
 * Reads and writes rows of the cux_nms_substation table, which holds a station ID and a station
 * name, through the Enterprise Library Database object. Each public method gets the default
 * configured database from DatabaseFactory, builds a SQL text command, binds its parameters and
 * executes it. No connection or state is kept between calls, except the transaction the caller may
 * pass to one DeleteByID overload. CreateInstance maps rows to objects and AddParameters binds
 * whole entities, so both must match the column names and the @p_ placeholder names used in the
 * SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 厂站DAL
    /// </summary>
    public partial class SubStationDAL
    {
        /// <summary>
        /// Maps the row the reader is on to an entity, reading only StationID and StationName.
        /// Callers must call Read and get true before passing the reader in.
        /// </summary>
        private SubstationInfo CreateInstance(IDataReader reader)
        {
            SubstationInfo entity = null;
            SmartDataReader dr = new SmartDataReader(reader);
            entity = new SubstationInfo();
            entity.StationID = dr.GetString("StationID");
            entity.StationName = dr.GetString("StationName");
            return entity;
        }
        private void AddParameters(Database db, DbCommand dbCmd, SubstationInfo entity)
        {
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, entity.StationID);
            db.AddInParameter(dbCmd, "p_StationName", DbType.String, entity.StationName);
        }

        #region 插入并判重

        /// <summary>
        /// 插入并判重
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Insert(SubstationInfo entity)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;

            // opResult is never set to false, so the method returns true whenever the insert runs
            // without throwing. A database error propagates to the caller as an exception instead
            // of becoming false.
            bool opResult = true;
            sqlCmd = "insert into cux_nms_substation(StationID, StationName) values(@p_StationID, @p_StationName)";
            db = DatabaseFactory.CreateDatabase();
            dbCmd = db.GetSqlStringCommand(sqlCmd);
            AddParameters(db, dbCmd, entity);
            db.ExecuteNonQuery(dbCmd);
            return opResult;
        }
        #endregion

        #region 修改并判重

        /// <summary>
        /// 修改并判重
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Update(SubstationInfo entity)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;

            // The affected-row count from ExecuteNonQuery is not read, so an ID that matches no
            // row still returns true.
            bool opResult = true;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = "update cux_nms_substation set StationName = @p_StationName where StationID = @p_StationID";
            dbCmd = db.GetSqlStringCommand(sqlCmd);
            AddParameters(db, dbCmd, entity);
            db.ExecuteNonQuery(dbCmd);

            return opResult;
        }
        #endregion

        #region 根据ID删除记录

        /// <summary>
        /// 根据ID删除记录
        /// </summary>
        /// <param name="stationID">站点ID</param>
        /// <returns>成功返回真，否则假</returns>
        public bool DeleteByID(string stationID)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;

            // As with Update, deleting an ID that matches no row still returns true, because only
            // an exception ends the method early.
            bool opResult = true;
            sqlCmd = "delete from cux_nms_substation where StationID = @p_StationID ";


            db = DatabaseFactory.CreateDatabase();

            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationID);

            db.ExecuteNonQuery(dbCmd);

            return opResult;
        }
        #endregion

        #region 根据ID删除记录--事务处理

        /// <summary>
        /// 根据ID删除记录
        /// </summary>
        /// <param name="stationID">站点ID</param>
        /// <returns>成功返回真，否则假</returns>
        public bool DeleteByID(string stationID, DbTransaction transaction)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;

            bool opResult = true;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = "delete from cux_nms_substation where StationID = @p_StationID ";

            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationID);
            // With a null transaction the delete runs on its own. Otherwise it is enlisted in the
            // caller's transaction, and commit or rollback is left to the caller.
            if (transaction == null)
            {
                db.ExecuteNonQuery(dbCmd);
            }
            else
            {
                db.ExecuteNonQuery(dbCmd, transaction);
            }
            return opResult;
        }
        #endregion
        #region 根据ID判记录是否存在

        /// <summary>
        /// 根据ID判记录是否存在
        /// </summary>
        /// <param name="stationID">站点ID</param>
        /// <returns>存在返回真，否则假</returns>
        public bool ExistByID(string stationID)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;
            bool opResult = true;
            int iCount;

            db = DatabaseFactory.CreateDatabase();
            sqlCmd = "select count(*) from cux_nms_substation where StationID = @p_StationID";

            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationID);
            // The scalar count is converted to int and any count above zero means present. For
            // example, two matching rows give 2 and true, and none give 0 and false.
            iCount = Convert.ToInt32(db.ExecuteScalar(dbCmd));
            if (iCount <= 0)
            {
                opResult = false;

            }
            return opResult;
        }
        #endregion

        #region 根据Name判记录是否存在

        /// <summary>
        /// 根据Name判记录是否存在
        /// </summary>
        /// <param name="stationName">站点名称</param>
        /// <returns>存在返回真，否则假</returns>
        public bool ExistByName(string stationName)
        {
            Database db = null;
            string sqlCmd = null;
            DbCommand dbCmd = null;
            bool opResult = true;
            int iCount;

            db = DatabaseFactory.CreateDatabase();
            sqlCmd = "select count(*) from cux_nms_substation where StationName = @p_StationName";

            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationName", DbType.String, stationName);
            // Matches the name by SQL equality, using the same count rule as ExistByID, so
            // duplicate names still simply return true.
            iCount = Convert.ToInt32(db.ExecuteScalar(dbCmd));
            if (iCount <= 0)
            {
                opResult = false;

            }
            return opResult;
        }
        #endregion
        #region 根据ID查找记录

        /// <summary>
        /// 根据ID查找记录
        /// </summary>
        /// <param name="stationID">站点标识</param>
        /// <returns>成功返回SubstationInfo对象，否则空</returns>
        public SubstationInfo SelectByID(string stationID)
        {
            SubstationInfo entity = null;
            Database db = null;
            string sqlCmd;
            DbCommand dbCmd = null;

            db = DatabaseFactory.CreateDatabase();
            sqlCmd = SQLCMD_SELECT_BY_ID_TMPL;
            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationID);
            // Only the first returned row is mapped. If no row comes back, entity stays null, so
            // callers must check for null. The using block disposes the reader even if mapping
            // throws.
            using (IDataReader dr = db.ExecuteReader(dbCmd))
            {
                if (dr.Read())
                {
                    entity = CreateInstance(dr);
                }
            }
            return entity;
        }


        #endregion

        #region 根据Condition删除方法

        /// <summary>
        /// 根据Condition删除方法
        /// </summary>
        /// <param name="condition">条件SQL子句字符串:空则不删除</param>
        /// <returns>成功返回真，否则假</returns>
        public bool DeleteByCondition(string condition)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dbCmd = null;

            bool opResult = true;
            // A null or empty condition is refused with false and no SQL is sent. The condition is
            // placed into the template text by string.Format rather than bound as a parameter, so
            // it must be a complete SQL predicate on its own.
            if (!string.IsNullOrEmpty(condition))
            {
                db = DatabaseFactory.CreateDatabase();
                sqlCmd = string.Format(SQLCMD_DELETE_BY_CONDITION_TMPL, condition);
                dbCmd = db.GetSqlStringCommand(sqlCmd);
                db.ExecuteNonQuery(dbCmd);
            }
            else
            {
                opResult = false;
            }
            return opResult;
        }
        #endregion

        #region 厂站改名

        /// <summary>
        /// 厂站改名
        /// </summary>
        /// <param name="stationId">站点ID:空则不改名</param>
        /// <param name="newStationName">新站点名称</param>
        /// <returns>成功返回真，否则假</returns>
        public bool RenameSubstation(string stationId, string newStationName)
        {
            Database db = null;
            string sqlCmd;
            DbCommand dbCmd = null;
            // Only the ID is checked. A null or empty newStationName is still written to the row.
            if (string.IsNullOrEmpty(stationId))
            {
                return false;
            }
            db = DatabaseFactory.CreateDatabase();
            // string.Format with no arguments returns the text unchanged. Both values are bound as
            // parameters below instead of being formatted into the SQL.
            sqlCmd = string.Format("update cux_nms_substation set StationName = @p_NewStationName where StationID = @p_StationID");
            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_NewStationName", DbType.String, newStationName);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationId);
            db.ExecuteNonQuery(dbCmd);
            return true;
        }
        #endregion

        #region 查询所有记录

        /// <summary>
        /// 查询所有
        /// </summary>
        /// <returns>成功返回SubstationInfo数组，否则空</returns>
        public List<SubstationInfo> SelectAll()
        {
            // The list is created up front, so a table with no rows yields an empty list rather
            // than null.
            List<SubstationInfo> al = new List<SubstationInfo>();
            SubstationInfo entity = null;
            Database db = DatabaseFactory.CreateDatabase();
            string sqlCmd = SQLCMD_SELECT_ALL;
            DbCommand dbCmd = db.GetSqlStringCommand(sqlCmd);

            using (IDataReader dr = db.ExecuteReader(dbCmd))
            {
                while (dr.Read())
                {
                    entity = CreateInstance(dr);
                    al.Add(entity);
                }
            }

            return al;
        }


        #endregion

        /// <summary>
        /// 判断锁状 根据站点ID
        /// </summary>
        /// <param name="stationID"></param>
        /// <returns></returns>
        public string GetLockedPerson(string stationID)
        {
            // Starts as string.Empty, so a station with no matching rows returns an empty string
            // rather than null.
            string opResult = string.Empty;
            Database db = null;
            string sqlCmd;
            DbCommand dbCmd = null;
            db = DatabaseFactory.CreateDatabase();
            sqlCmd = SQLCMD_SELECT_LOCKEDPERSON;
            dbCmd = db.GetSqlStringCommand(sqlCmd);
            db.AddInParameter(dbCmd, "p_StationID", DbType.String, stationID);
            using (IDataReader dr = db.ExecuteReader(dbCmd))
            {
                // Rows are scanned in reader order and the first non-empty LockedPerson wins.
                // ToString on a database null gives an empty string, so null values are passed
                // over. If every row is empty, the empty value remains.
                while (dr.Read())
                {
                    opResult = dr["LockedPerson"].ToString();
                    if (!string.IsNullOrEmpty(opResult))
                    {
                        break;
                    }
                }
            }
            // Trimming happens only after the loop. A whitespace-only value therefore stops the
            // scan, since it is not empty, but comes back as an empty string. For example, "  A1 "
            // is returned as "A1" and "   " is returned as "".
            opResult = string.IsNullOrEmpty(opResult) ? opResult : opResult.Trim();
            return opResult;
        }

    }
}
