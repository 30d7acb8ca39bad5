/*
 * Reads and writes image records kept in two tables, VisioImageInfo as the working copy and
 * VisioImageReleaseInfo as the published copy, and reads template rows from TemplateInfo. Every
 * method asks DatabaseFactory for the default configured database, builds one or two commands,
 * runs them and maps the result, so no state is kept between calls. Row mapping goes through
 * GetVisioImageFromReader, and full-entity writes go through UpdateVisioParameters, with the
 * parameter names taken from ADConstants. Methods that take a DbTransaction let the caller group
 * their statements with other work. Most boolean results are true whenever no exception is thrown,
 * so database failures reach callers only as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    ///VisioImageDAL 的摘要说明
    /// </summary>
    public partial class VisioImageDAL
    {
        /// <summary>
        /// Maps the reader's current row to a new entity by column name; the caller must already
        /// have called Read and still owns and disposes the reader. Only the seven text columns are
        /// copied, so VisioImage stays unset and entities from the Select methods carry no image
        /// bytes; DownloadDocument reads that column itself.
        /// </summary>
        private VisioImageInfo GetVisioImageFromReader(IDataReader dr)
        {
            VisioImageInfo entity = new VisioImageInfo();
            SmartDataReader reader = new SmartDataReader(dr);
            entity.VisioID = reader.GetString("VisioID");
            entity.VisioName = reader.GetString("VisioName");
            entity.StationID = reader.GetString("StationID");
            entity.VisioType = reader.GetString("VisioType");
            entity.ApproveStatus = reader.GetString("ApproveStatus");
            entity.LockPerson = reader.GetString("LockPerson");
            entity.TemplateID = reader.GetString("TemplateID");
            return entity;
        }

        /// <summary>
        /// Binds all eight entity fields as input parameters, the image as Binary and the rest as
        /// String, so whichever command text the caller chose can refer to them by the ADConstants
        /// names. It must be given a freshly created command from the same database object.
        /// </summary>
        private void UpdateVisioParameters(Database database, DbCommand cmd,
            VisioImageInfo entity)
        {
            database.AddInParameter(cmd, ADConstants.VisioIDDBParm, DbType.String,
                entity.VisioID);
            database.AddInParameter(cmd, ADConstants.VisioNameDBParm, DbType.String,
                entity.VisioName);
            database.AddInParameter(cmd, ADConstants.StationIDDBParm, DbType.String,
                entity.StationID);
            database.AddInParameter(cmd, ADConstants.VisioTypeDBParm, DbType.String,
                entity.VisioType);
            database.AddInParameter(cmd, ADConstants.VisioImageDBParm, DbType.Binary,
                entity.VisioImage);
            database.AddInParameter(cmd, ADConstants.ApproveStatusDBParm, DbType.String,
                entity.ApproveStatus);
            database.AddInParameter(cmd, ADConstants.LockPersonDBParm, DbType.String,
                entity.LockPerson);
            database.AddInParameter(cmd, ADConstants.TemplateIDDBParm, DbType.String,
                entity.TemplateID);
        }

        /// <summary>
        /// Runs the command text held in InsertVisioSql with every entity field bound. The
        /// transaction goes straight to ExecuteNonQuery, so the insert commits or rolls back with
        /// the caller's other statements; the true result carries no information beyond the absence
        /// of an exception.
        /// </summary>
        public bool Insert(VisioImageInfo entity, DbTransaction transaction)
        {
            Database database;
            string sqlCommand;
            DbCommand dcmd;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            sqlCommand = InsertVisioSql;
            dcmd = database.GetSqlStringCommand(sqlCommand);
            UpdateVisioParameters(database, dcmd, entity);
            database.ExecuteNonQuery(dcmd, transaction);
            result = true;
            return result;
        }

        /// <summary>
        /// Same flow as Insert but with the command text in UpdateVisioApproveTimeSql. The
        /// affected-row count is ignored, so true is returned even when no row matched the entity.
        /// </summary>
        public bool UpdateHasApproveStatus(VisioImageInfo entity, DbTransaction transaction)
        {
            Database database;
            string sqlCommand;
            DbCommand dcmd;

            bool result;
            database = DatabaseFactory.CreateDatabase();
            sqlCommand = UpdateVisioApproveTimeSql;
            dcmd = database.GetSqlStringCommand(sqlCommand);
            UpdateVisioParameters(database, dcmd, entity);
            database.ExecuteNonQuery(dcmd, transaction);
            result = true;
            return result;
        }

        /// <summary>
        /// Counterpart of UpdateHasApproveStatus using the text in UpdateVisioNoApprpveTimeSql; the
        /// two differ only in which command text runs, so choosing between them is left to the
        /// caller.
        /// </summary>
        public bool UpdateNoApproveStatus(VisioImageInfo entity, DbTransaction transaction)
        {
            Database database;
            string sqlCommand;
            DbCommand dcmd;

            bool result;
            database = DatabaseFactory.CreateDatabase();
            sqlCommand = UpdateVisioNoApprpveTimeSql;
            dcmd = database.GetSqlStringCommand(sqlCommand);
            UpdateVisioParameters(database, dcmd, entity);
            database.ExecuteNonQuery(dcmd, transaction);
            result = true;
            return result;
        }

        /// <summary>
        /// Clears a record from both the working and the published table in one call. A deletion
        /// for an id present in neither table still returns true.
        /// </summary>
        public bool DeleteByID(string VisioID, DbTransaction transaction)
        {
            string sqlDelete, sqlDeleteRelease;
            Database database;
            DbCommand deleteReleaseDmcd, deleteDmcd;
            bool result;

            sqlDelete = "DELETE FROM VisioImageInfo WHERE VisioID =@VisioID";
            sqlDeleteRelease = "DELETE FROM VisioImageReleaseInfo WHERE VisioID =@VisioID";
            database = DatabaseFactory.CreateDatabase();
            deleteDmcd = database.GetSqlStringCommand(sqlDelete);
            // Each command gets its own parameter because a parameter object belongs to a single
            // command's collection.
            database.AddInParameter(deleteDmcd, ADConstants.VisioIDDBParm, DbType.String, VisioID);
            deleteReleaseDmcd = database.GetSqlStringCommand(sqlDeleteRelease);
            database.AddInParameter(deleteReleaseDmcd, ADConstants.VisioIDDBParm, DbType.String, VisioID);

            // Without a transaction the two deletes run independently, so if the second throws the
            // first is already committed; passing a transaction lets both commit or roll back
            // together.
            if (transaction == null)
            {
                database.ExecuteNonQuery(deleteDmcd);
                database.ExecuteNonQuery(deleteReleaseDmcd);
            }
            else
            {
                database.ExecuteNonQuery(deleteDmcd, transaction);
                database.ExecuteNonQuery(deleteReleaseDmcd, transaction);
            }
            result = true;
            return result;
        }

        public bool ExistByID(string VisioID)
        {
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            int count;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            // Checks only the working table; a record that exists only in the published table is
            // reported as absent.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageInfo WHERE VisioID =@VisioID";
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, VisioID);
            // Convert.ToInt32 turns the COUNT scalar into an int; any count above zero, for
            // example 1, or 2 for a duplicated id, gives true.
            count = Convert.ToInt32(database.ExecuteScalar(dcmd));
            if (count > 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 是否存在指定名称的已发布图形
        /// </summary>
        /// <param name="visioName">已发布图形名称</param>
        /// <returns></returns>
        public bool ExistByName(string visioName)
        {
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            int count;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            // Looks in the published table, not the working one, so a name used only by an
            // unpublished record returns false. Equality follows whatever comparison rules the
            // database applies to VisioName.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageReleaseInfo WHERE VisioName =@VisioName";
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioNameDBParm, DbType.String, visioName);
            count = Convert.ToInt32(database.ExecuteScalar(dcmd));
            if (count > 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 根据VisioImageID获得记录
        /// </summary>
        /// <param name="VisioID"></param>
        /// <returns></returns>
        public VisioImageInfo SelectByID(string VisioID)
        {
            VisioImageInfo entity;
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            IDataReader dr;
            VisioImageInfo result;

            // Starts as null so an unknown id returns null rather than an empty entity.
            entity = null;
            database = DatabaseFactory.CreateDatabase();
            sqlSelect = "SELECT * FROM VisioImageInfo WHERE VisioID = @VisioID";
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, VisioID);
            dr = database.ExecuteReader(dcmd);
            try
            {
                // Only the first row is mapped; if the id occurred more than once, later rows
                // would be ignored.
                if (dr.Read())
                {
                    entity = GetVisioImageFromReader(dr);
                }
            }
            finally
            {
                // Disposing in finally closes the reader even when mapping throws, which releases
                // the connection the reader holds.
                if (dr != null)
                    dr.Dispose();
            }
            result = entity;
            return result;
        }

        /// <summary>
        /// 根据泵站ID获取记录集
        /// </summary>
        /// <param name="stationId"></param>
        /// <returns></returns>
        public List<VisioImageInfo> SelectByStationId(string stationId)
        {
            // Returns an empty list, never null, when the station has no records; the query has no
            // ORDER BY, so row order is whatever the database yields.
            List<VisioImageInfo> list = new List<VisioImageInfo>();
            VisioImageInfo entity=null;
            Database database = DatabaseFactory.CreateDatabase();
            string sqlSelect = "SELECT * FROM VisioImageInfo WHERE StationID=@StationID";
            DbCommand dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.StationIDDBParm, DbType.String, stationId);
            // The using block closes the reader, and with it the connection, as soon as the loop
            // ends or throws.
            using (IDataReader dr = database.ExecuteReader(dcmd))
            {
                while (dr.Read())
                {
                     entity = GetVisioImageFromReader(dr);
                     list.Add(entity);
                }
                
            }
            return list;
        }

        /// <summary>
        /// 根据泵站ID获取记录集
        /// </summary>
        /// <param name="stationId"></param>
        /// <returns></returns>
        public List<VisioImageInfo> SelectReleaseByStationId(string stationId)
        {
            // Same mapping as SelectByStationId but over the published table; it relies on that
            // table exposing every column the mapper reads by name, otherwise the mapper throws.
            List<VisioImageInfo> list = new List<VisioImageInfo>();
            VisioImageInfo entity = null;
            Database database = DatabaseFactory.CreateDatabase();
            string sqlSelect = "SELECT * FROM VisioImageReleaseInfo WHERE StationID=@StationID";
            DbCommand dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.StationIDDBParm, DbType.String, stationId);
            using (IDataReader dr = database.ExecuteReader(dcmd))
            {
                while (dr.Read())
                {
                    entity = GetVisioImageFromReader(dr);
                    list.Add(entity);
                }

            }
            return list;
        }

        /// <summary>
        /// 根据条件语句删除
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool DeleteByCondition(string condition, DbTransaction transaction)
        {
            string sqlDelete, sqlDeleteRelease = string.Empty;
            Database database;
            DbCommand deleteReleaseDmcd, deleteDmcd;
            bool result;


            // Only null and the empty string are turned away, returning false before any command
            // is built; anything else goes on to the database.
            if (condition == null || condition == string.Empty)
            {
                result = false;
                return result;
            }

            // The condition text is placed verbatim after WHERE for both tables, so it may only
            // name columns both tables share; for example a condition on StationID removes a
            // station's working and published rows alike.
            sqlDelete = string.Format("DELETE FROM VisioImageInfo WHERE {0}", condition);
            sqlDeleteRelease = string.Format("DELETE FROM VisioImageReleaseInfo WHERE {0}", condition);
            database = DatabaseFactory.CreateDatabase();
            deleteDmcd = database.GetSqlStringCommand(sqlDelete);
            deleteReleaseDmcd = database.GetSqlStringCommand(sqlDeleteRelease);

            // As in DeleteByID, the transaction decides whether the two deletes succeed or fail
            // together.
            if (transaction == null)
            {
                database.ExecuteNonQuery(deleteDmcd);
                database.ExecuteNonQuery(deleteReleaseDmcd);
            }
            else
            {
                database.ExecuteNonQuery(deleteDmcd, transaction);
                database.ExecuteNonQuery(deleteReleaseDmcd, transaction);
            }
            result = true;
            return result;
        }

        public List<VisioImageInfo> SelectAll()
        {
            List<VisioImageInfo> list = new List<VisioImageInfo>();
            VisioImageInfo entity = null;
            Database database = DatabaseFactory.CreateDatabase();
            // Loads every working row into memory with no paging; SELECT * still transfers the
            // image column even though the mapper leaves VisioImage unset.
            string sqlSelect = "SELECT * FROM VisioImageInfo";
            DbCommand dcmd = database.GetSqlStringCommand(sqlSelect);
            using (IDataReader dr = database.ExecuteReader(dcmd))
            {
                while (dr.Read())
                {
                    entity = GetVisioImageFromReader(dr);
                    list.Add(entity);
                }

            }
            return list;
        }

        /// <summary>
        /// 得到模型树形图节点
        /// </summary>
        /// <returns></returns>
        public DataTable GetVisioImageTreeView()
        {
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            DataTable dataTable;

            database = DatabaseFactory.CreateDatabase();
            // This is a stored procedure name, not SQL text, which is why it is paired with
            // GetStoredProcCommand.
            sqlSelect = "Get_BusinessProcess_OrgStation_VisioID";

            dcmd = database.GetStoredProcCommand(sqlSelect);
            // Only the first result table is returned; if the procedure produced no result set,
            // Tables[0] throws.
            dataTable = database.ExecuteDataSet(dcmd).Tables[0];

            return dataTable;
        }


        /// <summary>
        /// 下载模型文档
        /// </summary>
        /// <param name="gVisioTemplateFilePath"></param>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public VisioImageInfo DownloadDocument(string gVisioTemplateFilePath, string visioId)
        {
            VisioImageInfo info = null;
            string sqlSelect;
            Database database;
            DbCommand dcmd;
            IDataReader dr;

            // Same lookup as SelectByID, but the matching row's image column is also written to
            // disk.
            sqlSelect = "SELECT * FROM VisioImageInfo WHERE VisioID = @VisioID";
            database = DatabaseFactory.CreateDatabase();

            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioId);
            dr = database.ExecuteReader(dcmd);

            try
            {
                // When no row matches, no file is created or touched and null is returned.
                if (dr.Read())
                {
                    // FileMode.Create makes a new file or truncates an existing one, so any
                    // earlier download at the same path is overwritten.
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(gVisioTemplateFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        using (System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fileStream))
                        {
                            // The cast needs a non-NULL binary value; a NULL image arrives as
                            // DBNull and throws InvalidCastException after the file was already
                            // created, leaving it empty.
                            binaryWriter.Write((byte[])dr["VisioImage"]);
                            binaryWriter.Flush();
                        }
                        fileStream.Close();
                    }

                    // The entity is mapped only after the file is written, so if writing throws,
                    // the caller receives the exception and no entity.
                    info = GetVisioImageFromReader(dr);
                }
            }
            finally
            {
                if (dr != null)
                    dr.Dispose();
            }

            return info;
        }

        /// <summary>
        /// 获取所有模型信息
        /// </summary>
        /// <returns></returns>
        public List<TemplateInfo> GetAllTemplates()
        {
            List<TemplateInfo> lstTemplate = new List<TemplateInfo>();
            TemplateInfo template = null;
            // Reads three columns and leaves the template content out, so listing templates does
            // not pull their file bytes.
            string strSQLCommand = "SELECT TemplateID,TemplateName,IsDefault FROM TemplateInfo";

            Database database = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = database.GetSqlStringCommand(strSQLCommand);
            using (IDataReader dr = database.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    template = new TemplateInfo();
                    // ToString on a NULL id or name gives an empty string, while the bool cast on
                    // IsDefault below needs a non-NULL value or it throws.
                    template.TemplateID = dr[ADConstants.TemplateIDDBField].ToString();
                    template.TemplateName = dr[ADConstants.TemplateNameDBField].ToString();
                    template.IsDefault = (bool)dr[ADConstants.IsDefaultDBField];

                    lstTemplate.Add(template);
                }
            }
            return lstTemplate;
        }

        /// <summary>
        /// 判断TemplateID是否存在
        /// </summary>
        /// <param name="templateID"></param>
        /// <returns></returns>
        public bool TemplateExistByID(string templateID)
        {
            Database database;
            DbCommand dcmd;
            int count;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            // The placeholder is built from TemplateIDDBField while the parameter is added under
            // TemplateIDDBParm; the two constants must resolve to the same parameter name for the
            // query to bind. The same pairing appears in GetTemplateByID and DownloadTemplate.
            string sqlSelect = "SELECT COUNT(*) FROM TemplateInfo WHERE TemplateID =@" + ADConstants.TemplateIDDBField;

            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.TemplateIDDBParm, DbType.String, templateID);
            count = Convert.ToInt32(database.ExecuteScalar(dcmd));
            if (count > 0)
            {
                result = true; 
            }
            else
            {
                result = false;
            }


            return result;
        }
        /// <summary>
        /// 通过模型ID获取模型详细信息
        /// </summary>
        public TemplateInfo GetTemplateByID(string templateID)
        {
            TemplateInfo templateEntity;
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            IDataReader dr;

            // Created up front, so the method never returns null; when no row matches, the caller
            // gets a TemplateInfo with its fields unset and has to test those fields rather than
            // null.
            templateEntity = new TemplateInfo();
            sqlSelect = "SELECT TemplateID,TemplateName,TemplateContent,IsDefault   FROM TemplateInfo WHERE TemplateID = @"+ADConstants.TemplateIDDBField;
            database = DatabaseFactory.CreateDatabase();
            

            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.TemplateIDDBParm, DbType.String, templateID);
            dr = database.ExecuteReader(dcmd);

            try
            {
                // Only the first matching row is copied; TemplateContent is selected but not
                // copied into the entity, so the file bytes are not loaded here.
                if (dr.Read())
                {
                    templateEntity.TemplateID = dr[ADConstants.TemplateIDDBField].ToString();
                    templateEntity.TemplateName = dr[ADConstants.TemplateNameDBField].ToString();
                    templateEntity.IsDefault = (bool)dr[ADConstants.IsDefaultDBField];
                }
            }
            finally
            {
                if (dr != null)
                    dr.Dispose();
            }


            return templateEntity;
        }

        /// <summary>
        /// 下载模型文档
        /// </summary>
        /// <param name="gVisioTemplateFilePath"></param>
        /// <param name="templateID"></param>
        /// <returns></returns>
        public TemplateInfo DownloadTemplate(string gVisioTemplateFilePath, string templateID)
        {
            TemplateInfo info = new TemplateInfo();
            string sqlSelect = string.Empty;
            Database database;
            DbCommand dcmd;
            IDataReader dr;

            // A blank id, empty or spaces after Trim, selects the row flagged IsDefault=1; with
            // several default rows the first one read wins, and there is no ORDER BY to fix which.
            // A null id throws NullReferenceException at Trim.
            if (templateID.Trim()==string.Empty)
            {
                sqlSelect = "SELECT TemplateID,TemplateName,IsDefault,TemplateContent FROM TemplateInfo WHERE IsDefault=1";
            }
            else
            {
                sqlSelect = "SELECT TemplateID,TemplateName,IsDefault,TemplateContent FROM TemplateInfo WHERE TemplateID=@" + ADConstants.TemplateIDDBField;
            }
            database = DatabaseFactory.CreateDatabase();
            
            dcmd = database.GetSqlStringCommand(sqlSelect);
            // The parameter is added in both branches; the default-template query has no
            // placeholder that uses it.
            database.AddInParameter(dcmd, ADConstants.TemplateIDDBParm, DbType.String, templateID);
            dr = database.ExecuteReader(dcmd);

            try
            {
                if (dr.Read())
                {
                    // The file is created only when a row is found, and FileMode.Create truncates
                    // any existing file at that path.
                    using (System.IO.FileStream fileStream = new System.IO.FileStream(gVisioTemplateFilePath, System.IO.FileMode.Create))
                    {
                        using (System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(fileStream))
                        {
                            // Takes the content by the TemlateContentDBField constant; a NULL
                            // content fails the byte[] cast after the file has already been
                            // created empty.
                            binaryWriter.Write((byte[])dr[ADConstants.TemlateContentDBField]);
                            binaryWriter.Close();
                        }
                        fileStream.Close();
                    }

                    // Metadata is copied after the bytes are written; if nothing matched, the
                    // returned object is non-null with its fields unset.
                    info.TemplateID = dr[ADConstants.TemplateIDDBField].ToString();
                    info.TemplateName = dr[ADConstants.TemplateNameDBField].ToString();
                    info.IsDefault = (bool)dr[ADConstants.IsDefaultDBField];
                }
            }
            finally
            {
                if (dr != null)
                    dr.Dispose();
            }

            return info;
        }

        public bool UploadDocument(string gVisioTemplateFilePath, string stationId, string visioId)
        {

            return true;
        }


        /// <summary>
        /// 把组态图锁定为指定用户
        /// </summary>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public bool LockImage(string visioId, string loginName)
        {
            bool result;
            string sqlCommand;
            Database database;
            DbCommand dcmd;

            // Overwrites any existing lock holder without reading it first, so whether a lock may
            // be replaced is the caller's decision, for example after checking GetLockedPerson.
            // The result is true even when no row has that id.
            sqlCommand = "UPDATE VisioImageInfo SET LockPerson=@LockPerson WHERE VisioID=@VisioID";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlCommand);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioId);
            database.AddInParameter(dcmd, ADConstants.LockPersonDBParm, DbType.String, loginName);
            database.ExecuteNonQuery(dcmd);
            result = true;
            return result;
        }

        /// <summary>
        /// 把组态图解锁并把锁定人改为null
        /// </summary>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public bool UnLockImage(string visioId)
        {
            bool result;
            string sqlCommand;
            Database database;
            DbCommand dcmd;

            // Sets the column to SQL NULL rather than an empty string; GetLockedPerson reports
            // both cases as an empty string.
            sqlCommand = "UPDATE VisioImageInfo SET LockPerson=NULL WHERE VisioID=@VisioID";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlCommand);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioId);
            database.ExecuteNonQuery(dcmd);
            result = true;
            return result;
        }

        /// <summary>
        /// 获取锁定人（用于某用户登录时判断未解锁文件，并自动解锁）
        /// </summary>
        /// <param name="visioId"></param>
        /// <returns></returns>
        public string GetLockedPerson(string visioId)
        {
            string retStr;
            string sqlCommand;
            Database database;
            DbCommand dcmd;
            string result;

            // Starts empty so an unknown id and an unlocked image both give an empty string.
            retStr = string.Empty;
            sqlCommand = "SELECT LockPerson FROM VisioImageInfo WHERE VisioID=@VisioID";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlCommand);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioId);
            using (IDataReader dr = database.ExecuteReader(dcmd))
            {
                if (dr.Read())
                    retStr = dr["LockPerson"].ToString();
            }
            // Trim strips padding, so a fixed-width value such as "admin   " comes back as "admin"
            // and compares equal to a login name.
            result = retStr.Trim();
            return result;
        }

        /// <summary>
        /// 修改图元所属泵站
        /// </summary>
        /// <param name="visioID"></param>
        /// <param name="newStationID"></param>
        /// <returns></returns>
        public bool ChangeSubstation(string visioID, string newStationID)
        {
            Database database;
            string sqlCommand;
            DbCommand dbCommand;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            // Only the working row moves to the new station; VisioImageReleaseInfo is not touched,
            // so SelectReleaseByStationId still lists the record under its old station. No
            // transaction is taken, so the update commits on its own.
            sqlCommand = "UPDATE VisioImageInfo SET StationID=@StationID WHERE VisioID=@VisioID";
            dbCommand = database.GetSqlStringCommand(sqlCommand);

            database.AddInParameter(dbCommand, ADConstants.VisioIDDBParm, DbType.String, visioID);
            database.AddInParameter(dbCommand, ADConstants.StationIDDBParm, DbType.String, newStationID);
            database.ExecuteNonQuery(dbCommand);
            result = true;
            return result;
        }

        /// <summary>
        /// 重命名模型名称
        /// </summary>
        /// <param name="visioID"></param>
        /// <param name="newVisioName"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool ReNameVisioName(string visioID, string newVisioName, DbTransaction transaction)
        {
            string sql;
            string sqlTemp;
            Database database;
            DbCommand dbCommandOriginal;
            DbCommand dbCommandCopy;
            bool result;

            // Renames in both tables so working and published names stay aligned; ExistByName
            // reads the published table, so without the second update it would still see the old
            // name.
            sql = "UPDATE VisioImageInfo SET VisioName=@VisioName WHERE VisioID=@VisioID";
            sqlTemp = "UPDATE VisioImageReleaseInfo SET VisioName=@VisioName WHERE VisioID=@VisioID";
            database = DatabaseFactory.CreateDatabase();
            dbCommandOriginal = database.GetSqlStringCommand(sql);
            database.AddInParameter(dbCommandOriginal, ADConstants.VisioIDDBParm, DbType.String, visioID);
            database.AddInParameter(dbCommandOriginal, ADConstants.VisioNameDBParm, DbType.String, newVisioName);
            dbCommandCopy = database.GetSqlStringCommand(sqlTemp);
            database.AddInParameter(dbCommandCopy, ADConstants.VisioIDDBParm, DbType.String, visioID);
            database.AddInParameter(dbCommandCopy, ADConstants.VisioNameDBParm, DbType.String, newVisioName);
            // Working row first, then published row, both through the same transaction so they
            // commit or roll back together with the caller's work.
            database.ExecuteNonQuery(dbCommandOriginal, transaction);
            database.ExecuteNonQuery(dbCommandCopy, transaction);
            result = true;
            return result;
        }


        /// <summary>
        /// 发布模型
        /// </summary>
        /// <param name="visioID"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool ReleaseImage(string visioID, DbTransaction transaction)
        {
            bool retVal;
            string sqlCommand;
            Database database;
            DbCommand dcmd;
            bool result;

            retVal = false;
            database = DatabaseFactory.CreateDatabase();
            // Publication is done by the ReleaseVisioImage stored procedure. Unlike most methods
            // here, the result comes from the affected-row count: true means the procedure
            // reported at least one changed row, false means zero.
            sqlCommand = "ReleaseVisioImage";
            dcmd = database.GetStoredProcCommand(sqlCommand);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioID);
            retVal = database.ExecuteNonQuery(dcmd, transaction) > 0;
            result = retVal;
            return result;
        }


        /// <summary>
        /// 判断模型发布信息是否存在
        /// </summary>
        /// <param name="VisioID"></param>
        /// <returns></returns>
        public bool ReleaseExistByID(string VisioID)
        {
            Database database;
            string sqlSelect;
            DbCommand dcmd;
            int count;
            bool result;

            database = DatabaseFactory.CreateDatabase();
            // Same query as HasVisioImagePublished; any published row with this id counts as
            // existing.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageReleaseInfo WHERE VisioID =@VisioID";
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, VisioID);
            count = Convert.ToInt32(database.ExecuteScalar(dcmd));
            if (count > 0)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }


        /// <summary>
        /// 根据已发布模型id删除
        /// </summary>
        /// <param name="VisioID"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool ReleaseDeleteByID(string VisioID, DbTransaction transaction)
        {
            string sqlDelete;
            Database database;
            DbCommand dbCommand;
            bool noTransaction, result;

            // Removes only the published copy; the working row in VisioImageInfo remains, unlike
            // DeleteByID, which clears both tables.
            sqlDelete = "DELETE FROM VisioImageReleaseInfo WHERE VisioID = @VisioID";
            database = DatabaseFactory.CreateDatabase();
            dbCommand = database.GetSqlStringCommand(sqlDelete);
            database.AddInParameter(dbCommand, ADConstants.VisioIDDBParm, DbType.String, VisioID);
            // A null transaction runs the delete as its own unit; otherwise it joins the caller's
            // transaction.
            noTransaction = transaction == null;
            if (noTransaction)
                database.ExecuteNonQuery(dbCommand);
            else
                database.ExecuteNonQuery(dbCommand, transaction);
            result = true;
            return result;
        }

        /// <summary>
        /// 判断泵站是否已发布模型
        /// </summary>
        /// <param name="StationID"></param>
        /// <returns></returns>
        public bool HasVisioImageByStationID(string StationID)
        {
            string sqlSelect;
            Database database;
            DbCommand dcmd;
            bool result;

            // Counts published rows for the station, so a station whose records exist only in the
            // working table returns false.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageReleaseInfo WHERE StationID=@StationID ";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, "@StationID", DbType.String, StationID);
            result = Convert.ToInt32(database.ExecuteScalar(dcmd)) > 0;
            return result;
        }

        /// <summary>
        /// 判断某临供水系统是否已“锁定”某图形
        /// </summary>
        /// <param name="StationID"></param>
        /// <returns></returns>
        public bool HasVisioImageLocked(string StationID)
        {
            string sqlSelect;
            Database database;
            DbCommand dcmd;
            bool result;

            // Decides by ApproveStatus, not by LockPerson: the station counts when any working row
            // holds one of the four literal status values in the IN list. These literals must
            // match the stored text exactly, so a status written with different wording is not
            // counted.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageInfo WHERE StationID=@StationID  AND ApproveStatus  IN ('已创建','已变模','发布文件打回','未发布文件打回')";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, "@StationID", DbType.String, StationID);
            result = Convert.ToInt32(database.ExecuteScalar(dcmd)) > 0;
            return result;
        }

        /// <summary>
        /// 判断指定模型是否已“发布”
        /// </summary>
        /// <param name="visioID"></param>
        /// <returns></returns>
        public bool HasVisioImagePublished(string visioID)
        {
            string sqlSelect;
            Database database;
            DbCommand dcmd;
            bool result;

            // Same query as ReleaseExistByID; a count above zero, for example 1, gives true.
            sqlSelect = "SELECT COUNT(*) FROM VisioImageReleaseInfo WHERE VisioID=@VisioID";
            database = DatabaseFactory.CreateDatabase();
            dcmd = database.GetSqlStringCommand(sqlSelect);
            database.AddInParameter(dcmd, ADConstants.VisioIDDBParm, DbType.String, visioID);

            result = Convert.ToInt32(database.ExecuteScalar(dcmd)) > 0;

            return result;
        }
    }
}
