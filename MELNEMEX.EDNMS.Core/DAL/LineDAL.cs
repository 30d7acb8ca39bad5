/*
 * Moves production line records between the database and LineInfo entities. Each public method
 * creates its own Database from the default configuration, builds a stored procedure command or an
 * inline SQL string, adds parameters and runs it, so no state is shared between calls. Every read
 * goes through ReadDataRecord, and Insert and Update share SetEntityInSertDB, so both procedures
 * get the same two parameters. Write methods return true once execution returns; only
 * DeleteByCondition can return false, and other failures surface as exceptions.
 */
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
	/// <summary>
	///LineDAL 
	/// </summary>
	public class LineDAL
	{		
    		
	    /// <summary>
	    /// 根据DataReader信息，得到实体
	    /// </summary>
	    /// <param name="dataReader">DataReader信息</param>
	    /// <returns>LineInfo</returns>		
		private LineInfo ReadDataRecord(IDataReader dataReader)
        {
            // Only Model and Resistance are filled from the row; any other LineInfo members stay
            // as the constructor leaves them, and the inner braces only scope the reader wrapper.
            LineInfo entity = new LineInfo();
            {          
				// Columns are read by name, so column order does not matter, but every query
				// feeding this method must return columns named Model and Resistance.
				SmartDataReader dataReaderSmart = new SmartDataReader(dataReader);
				entity.Model = dataReaderSmart.GetString("Model");
				entity.Resistance = dataReaderSmart.GetDecimal("Resistance");
			};
			
   		    return entity;
        }	

	    /// <summary>
	    /// 增加对象实体参数赋值
	    /// </summary>
	    /// <param name="db">Database对象</param>
	    /// <param name="dbCommand">DbCommand对象</param>
	    /// <param name="entity">LineInfo</param>
		private void SetEntityInSertDB(Database db, DbCommand dbCommand, LineInfo entity)
		{
            // Both INSERT_LINE and UPDATE_LINE receive these parameters, so their names must match
            // the parameter names of both procedures.
            db.AddInParameter(dbCommand, "Model", DbType.String, entity.Model);
            db.AddInParameter(dbCommand, "Resistance", DbType.Double, entity.Resistance);
		}
		#region 增加数据对象
        ///<summary>
        /// 增加数据对象基础实现
        ///<param name="entity">LineInfo</param> 插入的对象</param>
        ///</summary>
		public bool Insert(LineInfo entity)
		{			
            Database db = DatabaseFactory.CreateDatabase();
            string sqlCommand = "INSERT_LINE";      
            DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
			
			SetEntityInSertDB(db, dbCommand, entity);
					
            // The affected row count is discarded, so true is returned even if the procedure
            // inserts nothing.
            db.ExecuteNonQuery(dbCommand);
            return true;	          
		}
        #endregion	

        #region 更新数据对象
        ///<summary>
        /// 更新数据对象基础实现
        /// <param name="entity">LineInfo</param>要更新的对象
        ///</summary>
		public bool Update(LineInfo entity)
		{     
			Database db = DatabaseFactory.CreateDatabase();
            string sqlCommand = "UPDATE_LINE";
			DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
            // The same Model and Resistance parameters as Insert are sent; which row changes is
            // decided inside UPDATE_LINE.
            SetEntityInSertDB(db, dbCommand, entity);
            db.ExecuteNonQuery (dbCommand);
            return true;	         
		}
		#endregion

        #region 根据Model删除
        ///<summary>
        /// 根据主键删除数据对象基础实现
        /// 
        ///<param name="Model">Model</param></param>
        ///</summary>
        public bool DeleteByID(string Model)
		{		
			Database db = DatabaseFactory.CreateDatabase();
			string sqlCommand = "DELETE_LINE";
			DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
            db.AddInParameter(dbCommand, "Model", DbType.String, Model);
			
			// The row count is ignored, so deleting a Model that does not exist still returns
			// true.
			db.ExecuteNonQuery(dbCommand);			
            return true;	 
		}
        #endregion

        #region 根据主键判断对象是否已经存在
        ///<summary>
        /// 根据主键判断数据对象是否存在
        /// 
        ///<param name="Model">Model</param></param>
        ///</summary>
        public bool ExistByID(string Model)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sqlCommand = "EXIST_LINE";      
			DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
            bool bReturn;
            bool notExist;
			// Fcnt is an output parameter of 4 bytes for the Int32 count that EXIST_LINE writes
			// back.
			db.AddOutParameter(dbCommand,"Fcnt",DbType.Int32,4);
            db.AddInParameter(dbCommand, "Model", DbType.String, Model);
			
			db.ExecuteNonQuery(dbCommand);
			// The value is only readable after execution; if it comes back as DBNull, its empty
			// string makes int.Parse throw. For example, a count of 2 gives true and a count of 0
			// gives false.
			int Count = int.Parse(db.GetParameterValue(dbCommand, "Fcnt").ToString());
			
			notExist = (Count <= 0);
			
			if(notExist) bReturn = false; else bReturn = true;
			return bReturn;
				  
		}
        #endregion
		
		#region 根据主键查询数据对象
        ///<summary>
        /// 根据主键查询数据对象基础实现
        /// 
        ///<param name="Model">Model</param></param>
        /// <returns>LineInfo</returns>
        ///</summary>
		public LineInfo SelectByID(string Model)
		{
			Database db = DatabaseFactory.CreateDatabase();
			string sqlCommand= "SELECT_LINE";      
			DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
            LineInfo entity = null;
			
			db.AddInParameter(dbCommand, "Model", DbType.String, Model);
			
            IDataReader dataReader = db.ExecuteReader(dbCommand);
            using (dataReader)
            {
                // Only the first row is used, and null is returned when the Model matches nothing.
                if (dataReader.Read())
                {
                    entity = ReadDataRecord(dataReader);
                }
            }
            return entity;
          
		}
		#endregion

        #region 通用条件下删除数据对象
        ///<summary>
        /// 通用删除
        /// sql：delete from Line where {0}
        ///</summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public bool DeleteByCondition(string condition)
		{
            // The method returns false before any database work. Without this check, the SQL would
            // end in a bare WHERE.
            if ((condition == null) || (condition == string.Empty))
            {
                return false;
            }

			Database db = DatabaseFactory.CreateDatabase();
			
			// The condition is inserted as raw SQL text, so "Model = 'A1'" becomes DELETE FROM
			// Line WHERE Model = 'A1'.
			string sqlCommand= string.Format("DELETE FROM Line WHERE {0}", condition);
			DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
			
            db.ExecuteNonQuery(dbCommand);		
	
            return true;	 
	          		
		}
        #endregion
		
        #region 根据条件查询数据对象
        ///<summary>
        /// 通用查找
        /// select * from Line where {0}
        ///</summary>
        /// <param name="condition">查询条件</param>
        /// <returns>LineInfo</returns>
		public List<LineInfo> FindByCondition(string condition)
		{
            List<LineInfo> entitys = new List<LineInfo>();
            LineInfo entity = null;
            Database db = DatabaseFactory.CreateDatabase();
            // Unlike the delete, this has no guard for an empty condition, and SELECT * must still
            // yield the Model and Resistance columns that ReadDataRecord reads.
            string sqlCommand = string.Format("SELECT * FROM Line WHERE {0}", condition);
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            using (IDataReader dataReader = db.ExecuteReader(dbCommand))
            {
                // Each row becomes one new entity, so no rows gives an empty list, never null.
                while (dataReader.Read())
                {
                    entity = ReadDataRecord(dataReader);
                    entitys.Add(entity);
                }
            }
            return entitys;
          
		}
        #endregion
		
        #region 查询所有数据对象
        ///<summary>
        /// 得到所有对象实体
        /// 
        ///</summary>
        /// <returns>LineInfo</returns>
		public List<LineInfo> SelectAll()
		{
			List<LineInfo> entitys = new List<LineInfo>();		
			Database db = DatabaseFactory.CreateDatabase();
            string sqlCommand = "SELECT_LINE_ALL";      
            // SELECT_LINE_ALL takes no parameters, and its rows are mapped exactly as in
            // FindByCondition.
            DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
                      
            LineInfo entity = null;            
            using (IDataReader dataReader = db.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    entity = ReadDataRecord(dataReader);
					entitys.Add(entity);
                }
            }	
            return entitys;           
		}
        #endregion

        #region 获得受影响的产线
        ///<summary>
        /// 获得受影响的产线
        /// <param name="loginIP">登陆IP</param>
        ///</summary>
        public List<LineInfo> GetAffectedLine(string loginIP)
        {
            List<LineInfo> entitys = new List<LineInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            // The procedure name must match the name in the database exactly as spelled here.
            string sqlCommand = "GET_AFFECED_LINE";
            DbCommand dbCommand = db.GetStoredProcCommand(sqlCommand);
            // The login IP is the only input; the procedure decides which lines it returns, and
            // each row is mapped through ReadDataRecord.
            db.AddInParameter(dbCommand, "LOGIN_IP", DbType.String, loginIP);

            LineInfo entity = null;
            using (IDataReader dataReader = db.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    entity = ReadDataRecord(dataReader);
                    entitys.Add(entity);
                }
            }
            return entitys;
        }
        #endregion

    }
}
