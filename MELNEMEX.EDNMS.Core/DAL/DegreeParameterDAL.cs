/*
 * Reads and writes rows of the DegreeParameter table through the Enterprise Library Database
 * abstraction, mapping each row to a DegreeParameterInfo with the columns VisioID, LogTime,
 * ElectDegree and NoElectDegree. Every public method creates its own Database from the default
 * configuration, builds a SQL text command, executes it and returns, so calls share no connection
 * or state and need no particular order. Single-row lookups and updates identify a row by the
 * VisioID and LogTime pair, while DeleteByID and the counting and per-VisioID queries work on
 * VisioID alone. Reads go through GetModel and writes bind through AddInParameter, so a column
 * change has to be made in both.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace MELNEMEX.EDNMS.DAL
{
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using MELNEMEX.EDNMS.Entity;
    using System.Data.Common;

    /// <summary>
    /// 度能量重用关系表(DegreeParameter)数据访问类（基础域）
    /// </summary>
    public class DegreeParameterDAL
    {
        #region 构造函数

        /// <summary>
        /// 度能量重用关系表构造函数
        /// </summary>
        public DegreeParameterDAL()
        {
        }

        #endregion

        #region GetModel 由数据库记录生成度能量重用关系表实体

        /// <summary>
        /// 由数据库记录生成度能量重用关系表实体
        /// </summary>
        /// <param name="dr">度能量重用关系表组成的IDataReader</param>
        /// <returns>度能量重用关系表实体</returns>
        private DegreeParameterInfo GetModel(IDataReader dr)
        {
            // Maps only the current row, so the caller must already have called Read and got true;
            // the four columns are looked up by the same field-name constants that AddInParameter
            // uses.
            DegreeParameterInfo entity = null;
            SmartDataReader rdr = new SmartDataReader(dr);
            entity = new DegreeParameterInfo();
            entity.VisioID = rdr.GetString(DegreeParameter.FIELD_VISIOID);
            entity.LogTime = rdr.GetInt32(DegreeParameter.FIELD_LOGTIME);
            entity.ElectDegree = rdr.GetDecimal(DegreeParameter.FIELD_ELECTDEGREE);
            entity.NoElectDegree = rdr.GetDecimal(DegreeParameter.FIELD_NOELECTDEGREE);
            return entity;
        }

        #endregion

        #region AddInParameter 输入参数

        /// <summary>
        /// 输入参数
        /// </summary>
        /// <param name="entity">度能量重用关系表实体</param>
        private void AddInParameter(Database db, DbCommand dbCommand, DegreeParameterInfo entity)
        {
            // Insert and Update bind by name, so these constants have to match the @VisioID,
            // @LogTime, @ElectDegree and @NoElectDegree placeholders in their SQL text.
            db.AddInParameter(dbCommand, DegreeParameter.FIELD_VISIOID, DbType.String, entity.VisioID);
            db.AddInParameter(dbCommand, DegreeParameter.FIELD_LOGTIME, DbType.Int32, entity.LogTime);
            db.AddInParameter(dbCommand, DegreeParameter.FIELD_ELECTDEGREE, DbType.Double, entity.ElectDegree);
            db.AddInParameter(dbCommand, DegreeParameter.FIELD_NOELECTDEGREE, DbType.Double, entity.NoElectDegree);

        }

        #endregion

        #region Insert 插入记录

        /// <summary>
        /// 插入度能量重用关系表记录
        /// </summary>
        /// <param name="entity">度能量重用关系表实体</param>
        /// <returns>是否插入成功</returns>
        public bool Insert(DegreeParameterInfo entity)
        {
            bool flag;
            // CreateDatabase with no name returns the default database from configuration; a new
            // instance is built on every call.
            Database db = DatabaseFactory.CreateDatabase();
            string sql = "INSERT INTO [DegreeParameter](VisioID, LogTime, ElectDegree, NoElectDegree) " +
                         "VALUES (@VisioID, @LogTime, @ElectDegree, @NoElectDegree) ";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            AddInParameter(db, dbCommand, entity);

            // The true result is set only after ExecuteNonQuery returns, so a database error
            // reaches the caller as an exception rather than as false.
            db.ExecuteNonQuery(dbCommand);
            flag = true;

            return flag;
        }

        #endregion

        #region Update 更新记录

        /// <summary>
        /// 根据ID更新度能量重用关系表记录
        /// </summary>
        /// <param name="entity">度能量重用关系表实体</param>
        /// <returns>是否更新成功</returns>
        public bool Update(DegreeParameterInfo entity)
        {
            bool flag;
            Database db = DatabaseFactory.CreateDatabase();
            // VisioID and LogTime are written back with the same values the WHERE clause matches
            // on, so only the two degree columns really change; if no row has that pair, nothing
            // is updated and true is still returned.
            string sql = "UPDATE [DegreeParameter] SET [VisioID] = @VisioID,[LogTime] = @LogTime,[ElectDegree] = @ElectDegree,[NoElectDegree] = @NoElectDegree " +
                         "WHERE  VisioID = @VisioID AND LogTime = @LogTime";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            AddInParameter(db, dbCommand, entity);


            db.ExecuteNonQuery(dbCommand);
            flag = true;


            return flag;
        }

        #endregion

        #region DeleteByID 根据ID删除记录

        /// <summary>
        /// 根据ID删除度能量重用关系表记录
        /// </summary>
        /// <param name="VisioID">VisioID</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteByID(string VisioID)
        {
            bool flag;
            Database db = DatabaseFactory.CreateDatabase();
            // Matches on VisioID alone, so every row for that VisioID is removed, whatever its
            // LogTime.
            string sql = "DELETE FROM [DegreeParameter] " +
                          "WHERE  VisioID = @VisioID";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, VisioID);

            db.ExecuteNonQuery(dbCommand);
            flag = true;

            return flag;
        }

        #endregion

        /// <summary>
        /// 检查ID是否存在
        /// </summary>
        /// <param name="VisioID">VisioID</param>
        /// <param name="Hour">小时</param>
        /// <returns>是否存在</returns>
        public bool ExistByID(string VisioID,int Hour)
        {
            bool flag;
            Database db = DatabaseFactory.CreateDatabase();
            // Counts rows for one VisioID and hour; any count above zero gives true, so two rows
            // with the same pair also report true.
            string sql = "select count(1) from [DegreeParameter] " +
                          "WHERE  VisioID = @VisioID and LogTime = @LogTime ";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, VisioID);
            db.AddInParameter(dbCommand, "@LogTime", DbType.Int32, Hour);
            // ExecuteScalar returns the count as an object, and Convert.ToInt32 turns it into an
            // int for the comparison.
            int count = Convert.ToInt32(db.ExecuteScalar(dbCommand));
            if (count > 0)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;

        }

        /// <summary>
        /// 根据ID查询实体
        /// </summary>
        /// <param name="VisioID">VisioID</param>
        /// <param name="Hour">小时</param>
        /// <returns>度能量重用关系表实体</returns>
        public DegreeParameterInfo SelectByID(string VisioID,int Hour)
        {
            DegreeParameterInfo entity = null;
            Database db = DatabaseFactory.CreateDatabase();
            string sql = "select * from [DegreeParameter] " +
                          "WHERE  VisioID = @VisioID and LogTime=@LogTime";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, VisioID);
            db.AddInParameter(dbCommand, "@LogTime", DbType.Int32, Hour);
            // The using block disposes the reader once the first row has been read or the query
            // has found nothing.
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                // Only the first matching row is mapped; when no row matches, entity stays null
                // and the method returns null.
                if (dr.Read())
                {
                    entity = GetModel(dr);
                }
            }

            return entity;
        }

        /// <summary>
        /// 根据条件删除度能量重用关系表
        /// </summary>
        /// <param name="condition">删除条件</param>
        /// <returns>是否删除成功</returns>
        public bool DeleteByCondition(string condition)
        {
            bool flag;

            // A null or empty condition returns false without touching the database, so a bare
            // "WHERE" is never sent; a condition of only spaces still passes this check.
            if (condition != null && condition != string.Empty)
            {
                Database db = DatabaseFactory.CreateDatabase();
                // The condition text goes in verbatim as the WHERE clause, so it must be a
                // complete SQL predicate: for example "LogTime < 6" yields DELETE FROM
                // [DegreeParameter] WHERE LogTime < 6.
                string sql = String.Format("DELETE FROM [DegreeParameter] WHERE {0}", condition);

                DbCommand dbCommand = db.GetSqlStringCommand(sql);

                db.ExecuteNonQuery(dbCommand);
                flag = true;
            }
            else
            {
                flag = false;
            }

            return flag;
        }
        /// <summary>
        /// 根据条件查询度能量重用关系表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>度能量重用关系表实体集</returns>
        public List<DegreeParameterInfo> FindByCondition(string condition)
        {
            List<DegreeParameterInfo> lst = new List<DegreeParameterInfo>();
            DegreeParameterInfo entity = null;
            Database db = DatabaseFactory.CreateDatabase();
            // Callers must pass a complete SQL predicate, because it is formatted straight after
            // WHERE: for example "LogTime >= 8" returns the rows whose LogTime is 8 or more.
            string sql = String.Format("SELECT * FROM [DegreeParameter] WHERE {0}", condition);

            DbCommand dbCommand = db.GetSqlStringCommand(sql);

            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    // Each row read becomes a new entity; when nothing matches, the list is
                    // returned empty, never null.
                    entity = GetModel(dr);
                    lst.Add(entity);
                }
            }

            return lst;
        }

        /// <summary>
        /// 查询所有度能量重用关系表数据
        /// </summary>
        /// <returns>度能量重用关系表列表实体集</returns>
        public List<DegreeParameterInfo> SelectAll()
        {
            List<DegreeParameterInfo> lst = new List<DegreeParameterInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            // There is no WHERE and no ORDER BY, so the method returns every row in the order the
            // database happens to give.
            string sql = @"SELECT * FROM [DegreeParameter]";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            DegreeParameterInfo entity = null;

            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    entity = GetModel(dr);
                    lst.Add(entity);
                }
            }
            return lst;
        }
        /// <summary>
        /// 查询对应时间段的数据
        /// </summary>
        /// <returns>度能量重用关系表列表实体集</returns>
        public List<DegreeParameterInfo> GetHourElectDegree(string visioID)
        {
            List<DegreeParameterInfo> lst = new List<DegreeParameterInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            // Returns every LogTime row for one VisioID, unordered and with no time-range filter
            // in the SQL; when the VisioID has no rows, the list comes back empty.
            string sql = @"SELECT * FROM [DegreeParameter] where VisioID=@VisioID";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, visioID);
            DegreeParameterInfo entity = null;

            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    // Rows are mapped through GetModel in the same way as SelectAll and
                    // FindByCondition, so the entities match those lists field for field.
                    entity = GetModel(dr);
                    lst.Add(entity);
                }
            }
            return lst;
        }



        /// <summary>
        /// 根据VisioID统计记录数
        /// </summary>
        /// <returns>记录数</returns>
        public int GetCountByVisioID(string visioID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // COUNT(VisioID) counts only rows whose VisioID equals the parameter; the scalar is
            // converted to int, giving 0 when none match.
            string sql = @"SELECT COUNT(VisioID) FROM DegreeParameter where VisioID=@VisioID";
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@VisioID", DbType.String, visioID);
            return Convert.ToInt32(db.ExecuteScalar(dbCommand));
        }


    }
}
