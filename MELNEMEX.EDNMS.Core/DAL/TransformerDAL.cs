/*
 * Reads and writes rows of the T_FA_TRANSFORMER table, where each row holds a Model string and two
 * decimal loss values, TieLoss and TongLoss. Every public method gets the default configured
 * database from DatabaseFactory, builds its own command, runs it and releases any reader in a
 * using block, so the class keeps no state between calls and calls may come in any order. Reads go
 * through populate, which turns the current reader row into a TransformerInfo, and Insert and
 * Update share one parameter binder. Model serves as the key for the single-row update, delete,
 * exist and select methods.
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
	/// TransformerDAL
	/// </summary>
	public class TransformerDAL
	{
#region Constructor
		/// <summary>
		/// TransformerDAL
		/// </summary>
		public TransformerDAL()
		{		
		}

#endregion		
		
#region populate method
		/// <summary>
		/// populate
		/// </summary>
		/// <param name="dataReader">IDataReader dataReader</param>
		/// <returns>TransformerInfo</returns>
		private TransformerInfo populate(IDataReader dataReader)
		{
			// Maps only the current row, so the caller must already have called Read and got true;
			// the reader is not advanced here.
			TransformerInfo entity = new TransformerInfo();
			SmartDataReader sdr = new SmartDataReader(dataReader);
			
			// Columns are read by name, so any query or stored procedure passed through here must
			// return columns named Model, TieLoss and TongLoss.
			entity.Model = sdr.GetString("Model");
			entity.TieLoss = sdr.GetDecimal("TieLoss");
			entity.TongLoss = sdr.GetDecimal("TongLoss");
			
			return entity;
		}
#endregion

#region PackInsertEntity method
		/// <summary>
		/// PackInsertEntity
		/// </summary>
		/// <param name="database">Database</param>
		/// <param name="dbCommand">DbCommand</param>
		/// <param name="entity">实体</param>
		private void PackInsertEntity(Database database, DbCommand dbCommand, TransformerInfo entity)
		{
			// Parameter names match the @Model, @TieLoss and @TongLoss placeholders in both the
			// INSERT and the UPDATE text, which is why both methods can use this binder.
			database.AddInParameter(dbCommand, "Model", DbType.String, entity.Model);
			database.AddInParameter(dbCommand, "TieLoss", DbType.Double, entity.TieLoss);
			database.AddInParameter(dbCommand, "TongLoss", DbType.Double, entity.TongLoss);
		}
#endregion


#region Insert method 
		
		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="entity">实体</param> 
		/// <returns>bool</returns>
		public bool Insert(TransformerInfo entity)
		{
			Database database = DatabaseFactory.CreateDatabase();
			string strSqlCommand = "INSERT INTO T_FA_TRANSFORMER(Model,TieLoss,TongLoss) VALUES(@Model,@TieLoss,@TongLoss)";
			DbCommand dbCommand = database.GetSqlStringCommand(strSqlCommand);
			// Binds all three entity values to the placeholders in the INSERT text.
			PackInsertEntity(database, dbCommand, entity);

			// Returns true once ExecuteNonQuery comes back without throwing; the affected row
			// count is not checked.
			database.ExecuteNonQuery(dbCommand);
			return true;
		}
		
#endregion	
		
#region Update method
		
		/// <summary>
		/// Update
		/// </summary>
		/// <param name="entity">实体</param> 
		/// <returns>bool</returns>
		public bool Update(TransformerInfo entity)
		{
			Database database = DatabaseFactory.CreateDatabase();
			string strSqlCommand = "UPDATE T_FA_TRANSFORMER SET TieLoss=@TieLoss,TongLoss=@TongLoss WHERE Model=@Model";
			DbCommand dbCommand = database.GetSqlStringCommand(strSqlCommand);
			// Reuses the insert binder: the entity's Model fills the WHERE key and the two loss
			// values become the new values, so an unknown Model updates zero rows and still
			// returns true.
			PackInsertEntity(database, dbCommand, entity);

			database.ExecuteNonQuery(dbCommand);
			return true;
		}
#endregion



#region DeleteByID method		
		
		/// <summary>
		/// DeleteByID
		/// </summary>
		/// <param name="Model">实体唯一标识</param> 
        /// <returns>bool</returns>
		public bool DeleteByID(string Model)
		{
			Database database = DatabaseFactory.CreateDatabase();
			// Removes every row whose Model equals the argument; zero matches still return true.
			string strSqlCommand = "DELETE FROM T_FA_TRANSFORMER WHERE Model=@Model";
			DbCommand dbCommand = database.GetSqlStringCommand(strSqlCommand);
			
			database.AddInParameter(dbCommand, "Model", DbType.String, Model);
			database.ExecuteNonQuery(dbCommand);
			return true;
		}
#endregion		
	
#region ExistByID method
				
		/// <summary>
		/// ExistByID
		/// </summary>
		/// <param name="Model">实体唯一标识</param> 
        /// <returns>bool</returns>
		public bool ExistByID(string Model)
		{
			Database database = DatabaseFactory.CreateDatabase();
			string strSqlCommand = "SELECT COUNT(*) FROM T_FA_TRANSFORMER WHERE Model=@Model";
			DbCommand dbCommand = database.GetSqlStringCommand(strSqlCommand);
			
			database.AddInParameter(dbCommand, "Model", DbType.String, Model);
			// ExecuteScalar returns the COUNT(*) as an object, which is converted to int, so one
			// or more matching rows, e.g. a count of 2, gives true.
			int count = Convert.ToInt32(database.ExecuteScalar(dbCommand));
			if (count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
#endregion
	
#region SelectByID  method


		/// <summary>
		/// 根据ID获取一个数据实体。
		/// </summary>
		/// <param name="Model">实体唯一标识</param> 
		/// <returns>TransformerInfo</returns>
		public TransformerInfo SelectByID(string Model) 
		{
			//构造查询参数
			Database database  = DatabaseFactory.CreateDatabase();
			string sqlCommand = "SELECT * FROM T_FA_TRANSFORMER WHERE Model=@Model";
			DbCommand dbCommand = database.GetSqlStringCommand(sqlCommand);
			database.AddInParameter(dbCommand,"Model",DbType.String,Model );

			//调用返回
			TransformerInfo entity = null;
			// The reader is disposed when the block ends, including when populate throws.
			using (IDataReader dataReader = database.ExecuteReader(dbCommand))
			{
				// Only the first matching row is mapped; with no match the method returns null, so
				// callers must check for it.
				if (dataReader.Read())
				{
				   entity = populate(dataReader);
				}                  
			}
			return entity;
		}
#endregion
	
#region DeleteByCondition method
		
		/// <summary>
		/// DeleteByCondition
		/// </summary>
		/// <param name="condition">sql条件</param> 
		/// <returns>bool</returns>
		public bool DeleteByCondition(string condition)
		{
            // A null or empty condition returns false without opening the database; any other text
            // is placed after WHERE as written, e.g. "Model='A'" gives DELETE FROM
            // T_FA_TRANSFORMER WHERE Model='A'.
            bool isSucceed;

            //调用删除
            if (condition == null || condition==string.Empty)
			{
                isSucceed = false;
			}
			else
			{
                //构造删除对象
                Database database = DatabaseFactory.CreateDatabase();
                string sqlCommand = string.Format("DELETE FROM T_FA_TRANSFORMER WHERE {0}",condition);
                DbCommand dbCommand = database.GetSqlStringCommand(sqlCommand);

                database.ExecuteNonQuery(dbCommand);
				// True means the statement ran, not that any row was deleted.
				isSucceed = true;
			}
            return isSucceed;
		}
#endregion
		
#region Batch FindByCondition method
		/// <summary>
		/// 根据查询条件获取数据列表。
		/// </summary>
        /// <param name="condition">查询条件</param> 
		/// <returns>List<TransformerInfo></returns>		
		public List<TransformerInfo> FindByCondition(string condition)
		{
			List<TransformerInfo> entityList = new List<TransformerInfo>();
			TransformerInfo entity = null;
			
			//构造查询参数
			Database database  = DatabaseFactory.CreateDatabase();
            // The condition text is inserted after where as written and no parameters are bound,
            // so it must be complete SQL on its own.
            string sqlCommand = string.Format("SELECT * FROM T_FA_TRANSFORMER where {0}", condition);
			DbCommand dbCommand = database.GetSqlStringCommand(sqlCommand);


            //调用返回
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                // Each row gets a new entity from populate; no match gives an empty list, never
                // null.
                while (dataReader.Read())
                {
                    entity = populate(dataReader);
                    entityList.Add(entity);
                }
            }

            return entityList;
		}
#endregion
		
#region Batch SelectAll method		
		/// <summary>
		/// 获取全部数据列表。
		/// </summary>
		/// <returns>List<TransformerInfo></returns>
		public List<TransformerInfo> SelectAll()
		{
			List<TransformerInfo> entityList = new List<TransformerInfo>();			
			//构造查询参数
			Database database  = DatabaseFactory.CreateDatabase();
			// Reads the whole table without a filter, and rows are appended in the order the
			// reader yields them.
			string sqlCommand = "SELECT * FROM T_FA_TRANSFORMER";
			DbCommand dbCommand = database.GetSqlStringCommand(sqlCommand);
			TransformerInfo entity = null;
			
			//调用返回
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    entity = populate(dataReader);
                    entityList.Add(entity);
                }
            }

            return entityList;
		}
#endregion	

#region AffectedFormer method
        /// <summary>
        /// 根据登录IP获取受影响的变压器列表。
        /// </summary>
        /// <param name="loginIP">登录IP</param>
        /// <returns>List<TransformerInfo></returns>
        public List<TransformerInfo> GetAffectedFormer(string loginIP)
        {
            //构造查询参数
            string proName = "proc_Graph_TransformerStatistic";
            List<TransformerInfo> entityList = new List<TransformerInfo>();
            Database database = DatabaseFactory.CreateDatabase();
            // Runs the named stored procedure instead of SQL text.
            DbCommand dbCommand = database.GetStoredProcCommand(proName);
            // The procedure receives the caller's login IP as its only input.
            database.AddInParameter(dbCommand, "@loginIP", DbType.String, loginIP);
            TransformerInfo entity = null;

            //调用返回
            using (IDataReader dataReader = database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // The procedure's result set is mapped with the same populate method, so it
                    // must expose the Model, TieLoss and TongLoss columns; an empty result gives
                    // an empty list.
                    entity = populate(dataReader);
                    entityList.Add(entity);
                }
            }

            return entityList;
        }

#endregion

	}
}
