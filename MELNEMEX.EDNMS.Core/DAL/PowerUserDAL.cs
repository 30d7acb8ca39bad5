/*
 * Reads and writes power-user records in T_EDS_POWER_USER and their links to devices in
 * T_EDS_ATTACH_USER, and checks or deletes device attachments in T_EDS_VISIO_ATTACH. Each public
 * method opens the default configured database through the Enterprise Library DatabaseFactory,
 * builds a command with named parameters, runs it and maps the result, so the class keeps no state
 * between calls. Rows from the user table pass through ConvertToEntity, which reads ten columns by
 * name, while Insert and Update bind the same ten values through CreateInputParam. Only
 * DeleteAttachmentByDeviceId can join a caller's transaction; every other method runs each
 * statement on its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using MELNEMEX.Framework.Commons;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 数据访问类:PowerUserDAL
    /// </summary>
	public class PowerUserDAL
    {
        /// <summary>
        /// 通过数据库返回的数据 构造实体
        /// </summary>
        /// <param name="reader">数据库返回的数据</param>
        /// <returns>包含查询结果的实体</returns>
        private PowerUserInfo ConvertToEntity(IDataReader reader)
        {
            PowerUserInfo powerUserInfo = null;
            SmartDataReader smartReader = null;
            // Wraps the reader's current row, so the caller must already have called Read and got
            // true; this method never advances the reader itself.
            smartReader = new SmartDataReader(reader);
            powerUserInfo = new PowerUserInfo();
            
            // The key is read from a column named ID, so any query feeding this method must return
            // the user key under that name, as SearchAttachedUserByDeviceID does by aliasing
            // USERID AS ID.
            powerUserInfo.UserID = smartReader.GetString("ID");
            powerUserInfo.Name = smartReader.GetString("NAME");
            powerUserInfo.Type = smartReader.GetString("TYPE");
            powerUserInfo.CurrentName = smartReader.GetString("CURRENT_NAME");
            powerUserInfo.Address = smartReader.GetString("ADDRESS");
            powerUserInfo.Email = smartReader.GetString("EMAIL");
            powerUserInfo.Fax = smartReader.GetString("FAX");
            powerUserInfo.Mobile = smartReader.GetString("MOBILE");
            powerUserInfo.Note = smartReader.GetString("NOTE");
            powerUserInfo.Telephone = smartReader.GetString("TELEPHONE");

            return powerUserInfo;
        }

        /// <summary>
        /// 构造参数
        /// </summary>
        /// <param name="database">数据库</param>
        /// <param name="dbCommand">命令</param>
        /// <param name="powerUserInfo">实体类型的数据</param>
        private void CreateInputParam(Database database, DbCommand dbCommand, PowerUserInfo powerUserInfo)
        {
            // Parameter names match the @ placeholders in the Insert and Update statements one for
            // one, so renaming a column means changing both this list and those SQL strings. A
            // null powerUserInfo throws on the first property access.
            database.AddInParameter(dbCommand, "ID", DbType.String, powerUserInfo.UserID);
            database.AddInParameter(dbCommand, "NAME", DbType.String, powerUserInfo.Name);            
            database.AddInParameter(dbCommand, "TYPE", DbType.String, powerUserInfo.Type);            
            database.AddInParameter(dbCommand, "CURRENT_NAME", DbType.String, powerUserInfo.CurrentName);            
            database.AddInParameter(dbCommand, "ADDRESS", DbType.String, powerUserInfo.Address);            
            database.AddInParameter(dbCommand, "EMAIL", DbType.String, powerUserInfo.Email);            
            database.AddInParameter(dbCommand, "FAX", DbType.String, powerUserInfo.Fax);            
            database.AddInParameter(dbCommand, "MOBILE", DbType.String, powerUserInfo.Mobile);            
            database.AddInParameter(dbCommand, "NOTE", DbType.String, powerUserInfo.Note);            
            database.AddInParameter(dbCommand, "TELEPHONE", DbType.String, powerUserInfo.Telephone);            
        }

        /// <summary>
        /// 附件是否存在
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <returns></returns>
        public bool CheckIfHasAttachmentByDeviceId(string shapeGuid)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // count(*) always returns exactly one row, so ExecuteScalar yields a number even when
            // no attachment exists; for example, two rows for the device give 2 and the method
            // returns true, none give 0 and it returns false.
            string sSql = "SELECT count(*) FROM T_EDS_VISIO_ATTACH WHERE DEVICEID = @DEVICEID ";
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);

            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, shapeGuid);
            var obj = db.ExecuteScalar(dbCommand);
            var result = Convert.ToInt32(obj);
            return result > 0;
        }

        /// <summary>
        /// 根据DEVICEID，删除相关联的附件
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <param name="transaction">事物</param>
        /// <returns></returns>
        public void DeleteAttachmentByDeviceId(string shapeGuid, DbTransaction transaction)
        {
            Database db = DatabaseFactory.CreateDatabase();
            string sSql = "DELETE FROM T_EDS_VISIO_ATTACH WHERE DEVICEID = @DEVICEID";
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);

            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, shapeGuid);
            // With no transaction the command runs and commits by itself; with one, the delete
            // takes part in the caller's transaction and is committed or rolled back together with
            // the caller's other work.
            if (transaction == null)
            {
                db.ExecuteNonQuery(dbCommand);
            }
            else
            {
                db.ExecuteNonQuery(dbCommand, transaction);
            }
        }

        /// <summary>
        /// 搜索依附到此设备的所有人员
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public List<PowerUserInfo> SearchAttachedUserByDeviceID(string deviceID)
        {
            // Joins the link table to the user table and renames USERID to ID so ConvertToEntity
            // can read the key; a user linked to the device more than once would appear once per
            // link row.
            string sql = @"SELECT USERID AS ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE 
                FROM T_EDS_ATTACH_USER JOIN T_EDS_POWER_USER ON USERID=ID WHERE DEVICEID=@DEVICEID";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, deviceID);
            List<PowerUserInfo> list = new List<PowerUserInfo>();

            // Every matching row becomes one entity; a device with no links yields an empty list,
            // never null.
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    list.Add(ConvertToEntity(reader));
                }
            }

            return list;
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        /// <param name="userID"></param>
        public void DeleteUser(string userID)
        {
            //先删除依附关系
           
            Database db = DatabaseFactory.CreateDatabase();
            // Link rows are removed before the user row so that no T_EDS_ATTACH_USER entry is left
            // pointing at an ID that no longer exists. No transaction is passed, so the two
            // deletes succeed or fail independently.
            string sSql = "DELETE FROM T_EDS_ATTACH_USER WHERE USERID = @USERID ";
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "USERID", DbType.String, userID);
            db.ExecuteNonQuery(dbCommand);

            // Reuses the same Database object for the second statement but builds a separate
            // command with its own ID parameter.
            string sSql2 = "DELETE FROM T_EDS_POWER_USER WHERE ID = @ID ";
            DbCommand dbCommand2 = db.GetSqlStringCommand(sSql2);
            db.AddInParameter(dbCommand2, "ID", DbType.String, userID);
            db.ExecuteNonQuery(dbCommand2);
        }

        /// <summary>
        /// 删除依附关系
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public bool DeleteAttachment(string userID, string deviceID)
        {
            string sSql = "DELETE FROM T_EDS_ATTACH_USER WHERE USERID = @USERID AND DEVICEID=@DEVICEID ";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "USERID", DbType.String, userID);
            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, deviceID);
            // The affected-row count is ignored, so this returns true even when no link matched
            // the user and device pair; a database error surfaces as an exception instead.
            db.ExecuteNonQuery(dbCommand);
            return true;
        }

        /// <summary>
        /// 检查是否有人员依附到此设备
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public bool IsDeviceHasUser(string deviceID)
        {
            // count(USERID) counts only rows whose USERID is not null, so a link row with a null
            // user does not make the device count as having users.
            string sSql = "SELECT count(USERID) FROM T_EDS_ATTACH_USER WHERE DEVICEID = @DEVICEID ";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, deviceID);
            int result = Convert.ToInt32(db.ExecuteScalar(dbCommand));
            return result > 0;
        }

        /// <summary>
        /// 检查主键username 是否存在
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool IsPowerUserExist(string userID)
        {
            // Returns true when at least one row carries this ID; it does not load the row, so use
            // SelectByID when the data is needed.
            string sSql = "SELECT count(*) FROM T_EDS_POWER_USER WHERE ID = @ID ";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "ID", DbType.String, userID);
            int result = Convert.ToInt32(db.ExecuteScalar(dbCommand));
            return result > 0;
        }

        /// <summary>
        /// Select by name
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public MELNEMEX.EDNMS.Entity.PowerUserInfo SelectByUserName(string username)
        {
            // Despite the method name, the value is matched against the ID column, so this behaves
            // exactly like SelectByID.
            string sSql = @"SELECT ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE 
                            FROM T_EDS_POWER_USER
                            WHERE ID =  @ID
                            ";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "ID", DbType.String, username);
            MELNEMEX.EDNMS.Entity.PowerUserInfo resultInfo = null;
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                // Only the first row is read; if none matches, the method returns null, so callers
                // must check for it.
                if (reader.Read())
                {
                    resultInfo = ConvertToEntity(reader);
                }
            }
            return resultInfo;

        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="powerUserInfo"></param>
        public bool Insert(MELNEMEX.EDNMS.Entity.PowerUserInfo powerUserInfo)
        {
            StringBuilder strSql = new StringBuilder();
            // Inserts all ten columns in one statement; a duplicate ID is reported by the database
            // as an exception, not by a false return.
            strSql.Append(@"INSERT INTO T_EDS_POWER_USER ( ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE ) 
                        VALUES (@ID,@NAME,@TYPE,@CURRENT_NAME,@ADDRESS,@EMAIL,@FAX,@MOBILE,@NOTE,@TELEPHONE) ");

            Database database = DatabaseFactory.CreateDatabase(); 
            DbCommand dbCommand = database.GetSqlStringCommand(strSql.ToString());

            CreateInputParam(database, dbCommand, powerUserInfo);

            // Returns true when the database reports at least one affected row.
            return (database.ExecuteNonQuery(dbCommand) > 0);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="powerUserInfo"></param>
        public bool Update(MELNEMEX.EDNMS.Entity.PowerUserInfo powerUserInfo)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes all ten columns keyed by ID through REPLACE INTO, using the same parameters
            // as Insert, so every field of the entity is written and none is left at its old
            // value.
            strSql.Append(@"REPLACE INTO T_EDS_POWER_USER ( ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE ) 
                        VALUES (@ID,@NAME,@TYPE,@CURRENT_NAME,@ADDRESS,@EMAIL,@FAX,@MOBILE,@NOTE,@TELEPHONE)  ");

            Database database = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = database.GetSqlStringCommand(strSql.ToString());

            CreateInputParam(database, dbCommand, powerUserInfo);

            // The result is true whenever the statement reports any affected row, so it does not
            // tell a new row from a changed one.
            return (database.ExecuteNonQuery(dbCommand) > 0);
        }

        /// <summary>
        /// select by ID
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public MELNEMEX.EDNMS.Entity.PowerUserInfo SelectByID(string userID)
        {
            string sSql = @"SELECT ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE 
                            FROM T_EDS_POWER_USER
                            WHERE ID =  @ID
                            ";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "ID", DbType.String, userID);
            MELNEMEX.EDNMS.Entity.PowerUserInfo resultInfo = null;
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                // Reads at most one row and returns null when the ID is not found.
                if (reader.Read())
                {
                    resultInfo = ConvertToEntity(reader);
                }
            }
            return resultInfo;

        }

        /// <summary>
        /// 依附用户到此设备
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public bool AttachUser(string userID, string deviceID)
        {
            // Adds one link row per call; the method does not check whether the same user and
            // device pair is already linked.
            string sSql = "insert into T_EDS_ATTACH_USER(USERID,DEVICEID) VALUES (@USERID,@DEVICEID) ";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "USERID", DbType.String, userID);
            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, deviceID);

            return db.ExecuteNonQuery(dbCommand) > 0;
          
        }
      
        /// <summary>
        /// 获取所有未依附到指定设备的人员
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<PowerUserInfo> GetAllNotInDevice(string deviceId, string filter)
        {
            // The {0} slot sits directly before ID NOT IN, so filter must be empty or a complete
            // condition ending in a connector: an empty filter gives WHERE ID NOT IN (...), and
            // TYPE='A' AND gives WHERE TYPE='A' AND ID NOT IN (...).
            string sSql = "SELECT ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE FROM T_EDS_POWER_USER WHERE {0} ID NOT IN (SELECT USERID AS ID FROM T_EDS_ATTACH_USER WHERE DEVICEID = @DEVICEID)";
            
            // The filter text is placed into the SQL as written, not bound as a parameter, so
            // callers build it themselves and must keep it valid SQL.
            sSql = string.Format(sSql, filter);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            db.AddInParameter(dbCommand, "DEVICEID", DbType.String, deviceId);
            List<PowerUserInfo> list = new List<PowerUserInfo>();

            // Users with no links at all are included, because the subquery returns nothing for
            // them and NOT IN is then true.
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    list.Add(ConvertToEntity(reader));
                }
            }

            return list;
        }


        /// <summary>
        /// 根据设备ID 获取 依附到此设备的人员
        /// </summary>
        /// <param name="deviceGuidList"></param>
        /// <returns></returns>
        public List<PowerUserInfo> GetAttachUserByDeviceIDs(List<string> deviceGuidList)
        {
        
            List<PowerUserInfo> list = new List<PowerUserInfo>();
            // Stops early on an empty list because the generated IN() clause would otherwise be
            // empty and invalid SQL; a null list throws here.
            if (deviceGuidList.Count == 0) return list;

            StringBuilder deviceGuidNames = new StringBuilder();
            for (int i = 0; i < deviceGuidList.Count; i++)
            {
                // Builds one placeholder per device; for three IDs this yields
                // @DEVICEID0,@DEVICEID1,@DEVICEID2, and the trailing comma is trimmed on the next
                // line.
                deviceGuidNames.AppendFormat("@DEVICEID{0},", i);
            }
            string guids = deviceGuidNames.ToString().Trim(',');

            // Although the join is a LEFT JOIN, the WHERE test on DEVICEID drops users without a
            // link because their DEVICEID is null, so only linked users come back, once per
            // matching link.
            string sSql = "select ID,NAME,TYPE,CURRENT_NAME,ADDRESS,EMAIL,FAX,MOBILE,NOTE,TELEPHONE from T_EDS_POWER_USER as P left  join T_EDS_ATTACH_USER as U on P.ID = U.USERID WHERE DEVICEID IN({0}) ";

            sSql = string.Format(sSql, guids);

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sSql);
            for (int i = 0; i < deviceGuidList.Count; i++)
            {
                // Parameter names DEVICEID0, DEVICEID1 and so on are built from the same index as
                // the placeholders above, so both loops must stay in the same order and range.
                db.AddInParameter(dbCommand, "DEVICEID" + i, DbType.String, deviceGuidList[i]);
            }
            
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    list.Add(ConvertToEntity(reader));
                }
            }

            return list;
        }
    }
}
