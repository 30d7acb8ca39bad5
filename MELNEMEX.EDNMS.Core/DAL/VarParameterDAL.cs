/*
 * Maps rows of the EDNMS_VarParameter table to VarParameterInfo entities and back, creating a
 * database from the default configuration on every call. Reads go through GetEntity, which copies
 * the ID, VisioID and six numeric columns from the current reader row. Writes go through
 * AddInParameter, which binds the same eight values that Insert and Update share. Each method
 * opens its own command with no transaction, so a sequence of calls is not atomic. Lookups by ID
 * or VisioID return null when no row matches, while list queries return an empty list.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.OleDb;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.DAL
{
	/// <summary>
	///  变量参数数据访问接口
	/// </summary>
	public class VarParameterDAL
	{

		/// <summary>
		///  从SmartDataReader提取变量参数数据实体
		/// </summary>
		private Entity.VarParameterInfo GetEntity(IDataReader objReader)
		{
			Entity.VarParameterInfo entity = null;
			// The caller must already have advanced the reader with Read; GetEntity itself does
			// not call Read and only copies the current row into a new entity.
			SmartDataReader dr = new  SmartDataReader(objReader);
			entity = new Entity.VarParameterInfo();	
			entity.ID = dr.GetString("ID");
			entity.VisioID = dr.GetString("VisioID");
			entity.AverageVoltage = dr.GetDecimal("AverageVoltage");
			entity.DailyElectDegree = dr.GetDecimal("DailyElectDegree");
			entity.DailyNoElectDegree = dr.GetDecimal("DailyNoElectDegree");
			entity.MaxCurrentValue = dr.GetDecimal("MaxCurrentValue");
			entity.MinCurrentValue = dr.GetDecimal("MinCurrentValue");
			entity.AverageCurrentValue = dr.GetDecimal("AverageCurrentValue");
			return entity;
		}


		/// <summary>
		/// 插入一条新的变量参数记录(无事务)
		/// </summary>
		public bool Insert(Entity.VarParameterInfo entity)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sql = "INSERT INTO EDNMS_VarParameter(ID,VisioID,AverageVoltage,DailyElectDegree,DailyNoElectDegree,MaxCurrentValue,MinCurrentValue,AverageCurrentValue) VALUES(@ID,@VisioID,@AverageVoltage,@DailyElectDegree,@DailyNoElectDegree,@MaxCurrentValue,@MinCurrentValue,@AverageCurrentValue);";
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			// The parameter names bound in AddInParameter must match the placeholders in this
			// INSERT and in the UPDATE below, because both statements use that one binding method.
			this.AddInParameter(db, objCommand, entity);
			db.ExecuteNonQuery(objCommand);
			// The result is true whenever ExecuteNonQuery returns, because the affected-row count
			// is not checked; a database error surfaces as an exception rather than as false.
			return true;
		}


		/// <summary>
		/// 更新一例变量参数记录(无事务)
		/// </summary>
		public bool Update(Entity.VarParameterInfo entity)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sql = "UPDATE EDNMS_VarParameter SET VisioID=@VisioID,AverageVoltage=@AverageVoltage,DailyElectDegree=@DailyElectDegree,DailyNoElectDegree=@DailyNoElectDegree,MaxCurrentValue=@MaxCurrentValue,MinCurrentValue=@MinCurrentValue,AverageCurrentValue=@AverageCurrentValue WHERE ID=@ID;";
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			this.AddInParameter(db, objCommand, entity);
			// If no row has entity.ID, nothing is changed and true is still returned, since the
			// row count from ExecuteNonQuery is discarded.
			db.ExecuteNonQuery(objCommand);
			return true;
		}


		/// <summary>
		/// 删除一条变量参数记录(无事务)
		/// </summary>
		public bool DeleteByID(string ID)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sql = "DELETE FROM EDNMS_VarParameter WHERE ID=@ID";
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			db.AddInParameter(objCommand, "@ID", System.Data.DbType.String, ID);
			db.ExecuteNonQuery(objCommand);
			// Deleting an ID that does not exist still returns true; only an exception signals a
			// failure.
			return true;
		}


		/// <summary>
		/// 根据记录ID判断记录是否存在
		/// </summary>
		public bool  ExistByID(string ID)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sql = "SELECT COUNT(*) FROM EDNMS_VarParameter WHERE [ID]=@ID";
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			db.AddInParameter(objCommand, "@ID", System.Data.DbType.String, ID);
			// The COUNT(*) scalar comes back as an object and is converted to int. For example, 0
			// gives false, while 1 or more gives true.
			int i = Convert.ToInt32(db.ExecuteScalar(objCommand));
			bool result = !(i <= 0);
			return result;
		}


		/// <summary>
		/// 根据主键取出一条变量参数记录
		/// </summary>
		public Entity.VarParameterInfo SelectByID(string ID)
		{
            Entity.VarParameterInfo entity = null;
			Database db = DatabaseFactory.CreateDatabase();
			string sql = "SELECT * FROM EDNMS_VarParameter WHERE [ID]=@ID";
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			db.AddInParameter(objCommand, "@ID", System.Data.DbType.String, ID);
			using (IDataReader dr = db.ExecuteReader(objCommand))
			{
				// Only the first matching row is mapped; when nothing matches, entity stays null
				// and null is returned.
				if(dr.Read())
				{
					entity = this.GetEntity(dr);;
				}
			}
			return entity;
		}


		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		public bool DeleteByCondition(string condition)
		{
			// A null or empty condition returns false before any database call; this is the only
			// path in the method that returns false.
			if(condition == null || condition == string.Empty)
			{
				return false;
			}
			Database db = DatabaseFactory.CreateDatabase();
			string sql = string.Format("DELETE FROM EDNMS_VarParameter WHERE {0}", condition);
			DbCommand objCommand = db.GetSqlStringCommand( sql );
			db.ExecuteNonQuery(objCommand);
			return true;
		}


		/// <summary>
		/// 根据指定条件查询相关记录, 不包含大对象
		/// </summary>
		public System.Collections.Generic.List<Entity.VarParameterInfo> FindByCondition(string condition)
		{
			System.Collections.Generic.List<Entity.VarParameterInfo> list = new System.Collections.Generic.List<Entity.VarParameterInfo>();
            Entity.VarParameterInfo entity = null;
			Database db = DatabaseFactory.CreateDatabase();
			// The condition is placed after WHERE exactly as given, so it must be a complete SQL
			// boolean expression. Unlike DeleteByCondition, there is no guard here for a null or
			// empty value.
			string sql = string.Format("SELECT * FROM EDNMS_VarParameter WHERE {0}", condition);	//构造SQL语句
			DbCommand objCommand = db.GetSqlStringCommand(sql);
			using (IDataReader dr = db.ExecuteReader(objCommand))
			{
				// Rows are mapped in the order the reader returns them; with no ORDER BY, that
				// order is decided by the database.
				while(dr.Read())
				{
					entity = this.GetEntity(dr);
					list.Add(entity);
				}
			}
			return list;
		}


        /// <summary>
        /// 取出所有相关记录, 不包含大对象
        /// </summary>
        public System.Collections.Generic.List<Entity.VarParameterInfo> SelectAll()
        {
            System.Collections.Generic.List<Entity.VarParameterInfo> list = new System.Collections.Generic.List<Entity.VarParameterInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            string sql = "SELECT * FROM EDNMS_VarParameter";	//构造SQL语句
            DbCommand objCommand = db.GetSqlStringCommand(sql);
            Entity.VarParameterInfo entity = null;

            using (IDataReader dr = db.ExecuteReader(objCommand))
            {
                // Every row in the table is loaded into memory; an empty table yields an empty
                // list, not null.
                while (dr.Read())
                {
                    entity = this.GetEntity(dr);
                    list.Add(entity);
                }
            }
            return list;
        }


        /// <summary>
        /// Returns the first row whose VisioID matches, or null when none does. If several rows
        /// share a VisioID, the one returned depends on database order, since there is no ORDER BY.
        /// </summary>
        public Entity.VarParameterInfo GetParametersByVisioID(string visioID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            string sql = "SELECT * FROM EDNMS_VarParameter WHERE VisioID = @VisioID ";	//构造SQL语句
            DbCommand objCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(objCommand, "@VisioID", System.Data.DbType.String, visioID);
            Entity.VarParameterInfo entity = null;

            using (IDataReader dr = db.ExecuteReader(objCommand))
            {
                if (dr.Read())
                {
                    entity = this.GetEntity(dr);
                }
            }
            return entity;
        }

		#region 向数据库添加参数

		/// <summary>
		/// 向数据库添加参数
		/// </summary>
		private void AddInParameter(Database db, DbCommand objCommand, Entity.VarParameterInfo entity)
		{
			// These same eight values serve both Insert and Update. In Update, @ID is used only in
			// the WHERE clause, so an existing record's ID is never changed.
			db.AddInParameter(objCommand, "@ID", System.Data.DbType.String, entity.ID);
			db.AddInParameter(objCommand, "@AverageVoltage", System.Data.DbType.Double, entity.AverageVoltage);
			db.AddInParameter(objCommand, "@DailyElectDegree", System.Data.DbType.Double, entity.DailyElectDegree);
			db.AddInParameter(objCommand, "@DailyNoElectDegree", System.Data.DbType.Double, entity.DailyNoElectDegree);
			db.AddInParameter(objCommand, "@MaxCurrentValue", System.Data.DbType.Double, entity.MaxCurrentValue);
			db.AddInParameter(objCommand, "@MinCurrentValue", System.Data.DbType.Double, entity.MinCurrentValue);
			db.AddInParameter(objCommand, "@AverageCurrentValue", System.Data.DbType.Double, entity.AverageCurrentValue);
			db.AddInParameter(objCommand, "@VisioID", System.Data.DbType.String, entity.VisioID);
		}

		#endregion

	}
}
