/*
 * Reads and writes rows of the EmendLog table through Enterprise Library's Database object,
 * turning each row into an EmendLogInfo. Each method gets its own Database from
 * DatabaseFactory.CreateDatabase and builds a text command. Values are either bound as parameters
 * or placed into the SQL text as a WHERE fragment the caller supplies. Rows read back always go
 * through GetEntity. The VisioID helpers escape quotes with EscapeSqlValue and then reuse the
 * condition-based methods, and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 变更日志DAL
    /// </summary> 
    public class EmendLogDAL
    {
        /// <summary>
        /// Maps the row the reader is currently on, so the caller must already have had Read return
        /// true. Column names must match the EmendLog columns, because SELECT * is read by name
        /// rather than by position.
        /// </summary>
        private EmendLogInfo GetEntity(IDataReader dr)
        {
            EmendLogInfo entity = new EmendLogInfo();
            SmartDataReader smartRea = new SmartDataReader(dr);
            entity.ID = smartRea.GetInt32("ID");
            entity.GUID = smartRea.GetString("GUID");
            entity.ShapeName = smartRea.GetString("ShapeName");
            entity.OperationType = smartRea.GetString("OperationType");
            entity.Operator = smartRea.GetString("Operator");
            entity.LogDate = smartRea.GetDateTime("LogDate");
            entity.VisioID = smartRea.GetString("VisioID");
            entity.TableName = smartRea.GetString("TableName");
            entity.EquipmentType = smartRea.GetString("EquipmentType");

            return entity;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null stays null, and string.Format then renders it as an empty
        /// string, giving VisioID=''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 插入方法
        /// <summary>
        /// 插入实体对象(空事务)
        /// </summary>
        /// <param name="entity">实体对象</param>
        public bool Insert(EmendLogInfo entity)
        {
            // default(DbTransaction) is null, which makes the two-argument overload run the
            // command without a transaction.
            return Insert(entity, default(DbTransaction));
        }

        /// <summary>
        /// Binds every entity property under its column name. INSERT and UPDATE both share this
        /// method, so a new column needs a line here as well as in both SQL strings.
        /// </summary>
        private void CreateInParameter(Database database, DbCommand dbCommand, EmendLogInfo entity)
        {
            database.AddInParameter(dbCommand, "ID", DbType.Int32, entity.ID);
            database.AddInParameter(dbCommand, "GUID", DbType.String, entity.GUID);
            database.AddInParameter(dbCommand, "ShapeName", DbType.String, entity.ShapeName);
            database.AddInParameter(dbCommand, "OperationType", DbType.String, entity.OperationType);
            database.AddInParameter(dbCommand, "Operator", DbType.String, entity.Operator);
            database.AddInParameter(dbCommand, "LogDate", DbType.DateTime, entity.LogDate);
            database.AddInParameter(dbCommand, "VisioID", DbType.String, entity.VisioID);
            database.AddInParameter(dbCommand, "TableName", DbType.String, entity.TableName);
            database.AddInParameter(dbCommand, "EquipmentType", DbType.String, entity.EquipmentType);
        }

        /// <summary>
        /// 更新实体对象(空事务)
        /// </summary>
        /// <param name="entity">实体对象</param>
        public bool Update(EmendLogInfo entity)
        {
            // Passes null as the transaction, the same way the parameterless Insert does.
            return Update(entity, default(DbTransaction));
        }

        /// <summary>
        /// 插入实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="transaction">事务对象</param>
        public bool Insert(EmendLogInfo entity, DbTransaction transaction)
        {
            Database database = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand;
            // ID is left out of the column list, so the ID value on the entity is not written by
            // this statement.
            string strSql = @"INSERT INTO EmendLog(GUID,ShapeName,OperationType,Operator,LogDate,VisioID,TableName,EquipmentType) VALUES(@GUID,@ShapeName,@OperationType,@Operator,@LogDate,@VisioID,@TableName,@EquipmentType)";

            dbCommand = database.GetSqlStringCommand(strSql);
            CreateInParameter(database, dbCommand, entity);

            // A non-null transaction makes the command join the caller's transaction, so the
            // insert commits or rolls back with it.
            if (transaction != default(DbTransaction))
                database.ExecuteNonQuery(dbCommand, transaction);
            else
               database.ExecuteNonQuery(dbCommand);
            // The result is true whenever ExecuteNonQuery returns; errors come back as exceptions,
            // not as false.
            return true;
        }

        /// <summary>
        /// 更新实体对象
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <param name="transaction">事务对象</param>
        public bool Update(EmendLogInfo entity, DbTransaction transaction)
        {
            Database database = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand;
            // The row is found by GUID, and GUID and ID are not in the SET list. If no row has
            // that GUID, nothing changes and the method still returns true.
            string strSql = @"UPDATE EmendLog SET ShapeName=@ShapeName,OperationType=@OperationType,Operator=@Operator,LogDate=@LogDate,VisioID=@VisioID,TableName=@TableName,EquipmentType=@EquipmentType WHERE GUID=@GUID";

            dbCommand = database.GetSqlStringCommand(strSql);
            CreateInParameter(database, dbCommand, entity);

            if (transaction != default(DbTransaction))
                database.ExecuteNonQuery(dbCommand, transaction);
            else
                database.ExecuteNonQuery(dbCommand);
            return true;
        }
        #endregion

        #region 删除方法
        /// <summary>
        /// 删除数据(空事务)
        /// </summary>
        /// <returns>成功删除返回true</returns>
        public bool DeleteByID(int ID)
        {
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = @"DELETE FROM EmendLog WHERE ID=@ID";
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);

            database.AddInParameter(dbCommand, "ID", DbType.Int32, ID);
            database.ExecuteNonQuery(dbCommand);
            // Returns true even when no row had this ID, because the affected-row count is not
            // checked.
            return true;
        }
        #endregion

        #region 存在判断
        /// <summary>
        /// 根据ID判断是否存在记录
        /// </summary>
        /// <param name="ID"> 记录标识 </param>
        /// <returns> 存在返回true ,反之false </returns>
        public bool ExistByID(int ID)
        {
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = @"SELECT COUNT(*) FROM EmendLog WHERE ID=@ID";
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            database.AddInParameter(dbCommand, "ID", DbType.Int32, ID);
            // COUNT(*) comes back as a boxed number; Convert.ToInt32 turns it into an int, and any
            // count above zero means the row exists.
            int intValue = Convert.ToInt32(database.ExecuteScalar(dbCommand));
            if (intValue > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据条件判断是否存在记录
        /// </summary>
        /// <param name="condition"> 条件 </param>
        /// <returns> 存在返回true ,反之false </returns>
        public bool ExistByCondition(string condition)
        {
            Database database = DatabaseFactory.CreateDatabase();
            // The condition is inserted as raw SQL text, so it must be a complete, valid predicate
            // with any literals already quoted.
            string strSql = string.Format(@"SELECT COUNT(*) FROM EmendLog WHERE {0}", condition);
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            int count = Convert.ToInt32(database.ExecuteScalar(dbCommand).ToString());
            if (count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 根据条件判断是否存在记录
        /// </summary>
        /// <param name="condition"> 条件 </param>
        /// <returns> 存在返回true ,反之false </returns>
        public bool ExistByCondition(string condition, DbTransaction transaction)
        {
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = string.Format(@"SELECT COUNT(*) FROM EmendLog WHERE {0}", condition);
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            // Same as the one-argument overload, but the count is read inside the caller's
            // transaction, so rows that transaction has not yet committed are counted too.
            return Convert.ToInt32(database.ExecuteScalar(dbCommand, transaction)) > 0;
        }
        #endregion

        #region 查询实体
        /// <summary>
        /// 通过标识获取实体
        /// </summary>
        public EmendLogInfo SelectByID(int ID)
        {
            EmendLogInfo entity = null;
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = @"SELECT * FROM EmendLog WHERE ID=@ID";
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            database.AddInParameter(dbCommand, "ID", DbType.Int32, ID);
            using (IDataReader dr = database.ExecuteReader(dbCommand))
            {
                // Only the first row is read. With no match, the method returns null instead of
                // throwing.
                if (dr.Read())
                {
                    entity = GetEntity(dr);
                }
            }
            return entity;
        }

        /// <summary>
        /// 通过唯一标识查询单条数据
        /// </summary>
        /// <param name="GUID">对象标识</param>
        public EmendLogInfo SelectByGUID(string GUID)
        {
            EmendLogInfo entity = null;
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = @"SELECT * FROM EmendLog WHERE GUID=@GUID";
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            database.AddInParameter(dbCommand, "GUID", DbType.String, GUID);
            using (IDataReader dr = database.ExecuteReader(dbCommand))
            {
                // If several rows share the GUID, only the first row the reader returns is used;
                // with no match the result is null.
                if (dr.Read())
                {
                    entity = GetEntity(dr);
                }
            }
            return entity;
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 通过条件删除数据
        /// </summary>
        public bool DeleteByCondition(string condition)
        {
            bool blResult = false;
            // A null or empty condition returns false without touching the database, so this
            // method cannot build a DELETE with an empty WHERE clause.
            if (condition != null && condition != string.Empty)
            {
                Database database = DatabaseFactory.CreateDatabase();
                string strSql;
                DbCommand dbCommand;
                strSql = string.Format(@"DELETE FROM EmendLog WHERE {0}", condition);
                dbCommand = database.GetSqlStringCommand(strSql);
                database.ExecuteNonQuery(dbCommand);
                blResult = true;
            }
            else
            {
                blResult = false;
            }
            return blResult;
        }

        /// <summary>
        /// 通过查询条件，返回查询实体List
        /// </summary>
        /// <param name="condition">查询条件</param>
        public List<EmendLogInfo> FindByCondition(string condition)
        {
            List<EmendLogInfo> listEntity = new List<EmendLogInfo>();
            EmendLogInfo entity = null;
            Database database = DatabaseFactory.CreateDatabase();
            // An empty condition would leave WHERE with no predicate and produce invalid SQL.
            // Callers are expected to pass a real predicate.
            string strSql = string.Format(@"SELECT * FROM EmendLog WHERE {0}", condition);
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            using (IDataReader dr = database.ExecuteReader(dbCommand))
            {
                // Each row becomes a new entity, and the result is an empty list, never null, when
                // nothing matches.
                while (dr.Read())
                {
                    entity = GetEntity(dr);
                    listEntity.Add(entity);
                }
            }
            return listEntity;
        }

        /// <summary>
        /// 查询所有的实体对象
        /// </summary>
        public List<EmendLogInfo> SelectAll()
        {
            List<EmendLogInfo> listEntity = new List<EmendLogInfo>();
            Database database = DatabaseFactory.CreateDatabase();
            string strSql = @"SELECT * FROM EmendLog";
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            EmendLogInfo entity = null;
            using (IDataReader dr = database.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    entity = GetEntity(dr);
                    listEntity.Add(entity);
                }
            }
            return listEntity;
        }

        #endregion

        #region 删除图例方法
        /// <summary>
        /// 删除变更日志
        /// </summary>
        public bool DeleteEmendLog(string visioID)
        {
            // The condition is never empty, even for a null visioID (it becomes VisioID=''), so
            // DeleteByCondition always runs the DELETE and returns true.
            string condition = string.Format(@"VisioID='{0}'", EscapeSqlValue(visioID));
            return DeleteByCondition(condition);
        }

        /// <summary>
        /// 删除变更日志(事务对象)
        /// </summary>
        /// <returns>成功删除返回true</returns>
        public bool DeleteEmendLog(string visioID, DbTransaction transaction)
        {
            Database database = DatabaseFactory.CreateDatabase();
            // Builds the same statement DeleteEmendLog(visioID) builds, but runs it inside the
            // caller's transaction so it commits or rolls back with the rest of that work.
            string strSql = string.Format(@"DELETE FROM EmendLog WHERE VisioID='{0}'", EscapeSqlValue(visioID));
            DbCommand dbCommand = database.GetSqlStringCommand(strSql);
            database.ExecuteNonQuery(dbCommand, transaction);
            return true;
        }
        /// <summary>
        /// 检查删除变更日志是否存在
        /// </summary>
        public bool CheckDeleteEmendLogExist(string visioID)
        {
            // Looks only at rows whose OperationType is the literal '删除' for this VisioID; rows
            // with other operation types are ignored.
            string condition = string.Format(@"VisioID='{0}' AND OperationType='删除'", EscapeSqlValue(visioID));
            return ExistByCondition(condition);
        }
        #endregion

        #region 删除+插入变更日志表
        /// <summary>
        /// 根据标识查询删除变更日志表
        /// </summary>
        public List<EmendLogInfo> GetDeleteEmendLog(string visioID)
        {
            string condition;

            // Selects the rows that CheckDeleteEmendLogExist counts, returning them as entities
            // instead of a yes/no answer.
            condition = string.Format(@"VisioID='{0}' AND OperationType='删除'", EscapeSqlValue(visioID));
            return FindByCondition(condition);
        }
        /// <summary>
        /// 根据标识查询变更日志表
        /// </summary>
        public List<EmendLogInfo> GetEmendLog(string visioID)
        {
            string condition;

            // Uses the opposite test of GetDeleteEmendLog, so the two methods split a VisioID's
            // rows by OperationType. A row with a NULL OperationType matches neither, because SQL
            // comparisons with NULL are never true.
            condition = string.Format(@"VisioID='{0}' AND OperationType<>'删除'", EscapeSqlValue(visioID));
            return FindByCondition(condition);
        }

        #endregion
    }
}
