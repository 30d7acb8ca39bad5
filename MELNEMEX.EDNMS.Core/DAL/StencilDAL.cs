/*
 * Reads and writes rows of dbo.TD_Stencils through Enterprise Library's Database class, and each
 * call builds its own database from the default configuration and runs a parameterised SQL text
 * command. The lookup methods map rows to StencilInfo through CreateEntityFromReader, which leaves
 * the binary StencilsData out. DownloadStencils reads that column itself and passes each blob to
 * WriteByteArray2File, which saves it under a base folder. UploadStencils goes the other way: it
 * looks a row up by display name to choose between insert and update, then stores the bytes of a
 * local file. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// Has no fields, so an instance can be created for each use.
    /// </summary>
    public class StencilDAL
    {
        /// <summary>
        /// 将IDataReader中读取的数据，创建为一个实体对象
        /// </summary>
        /// <param name="reader">IDataReader，数据读取器</param>
        /// <returns>StencilInfo对象</returns>
        private StencilInfo CreateEntityFromReader(IDataReader reader)
        {
            // Only the four text columns are copied; StencilsData stays unset, so entities from
            // the Select methods carry no file content.
            StencilInfo stencil = new StencilInfo();
            SmartDataReader rd = new SmartDataReader(reader);
            stencil.StencilsGuid = rd.GetString("STENCILSGUID");
            stencil.StencilsName = rd.GetString("STENCILSNAME");
            stencil.TemplateID = rd.GetString("TEMPLATEID");
            stencil.DisplayName = rd.GetString("DISPLAYNAME");
            return stencil;
        }

        /// <summary>
        /// 为命令添加Stencil对象的参数
        /// </summary>
        /// <param name="db">数据库对象</param>
        /// <param name="dbCommand">要添加参数的命令</param>
        /// <param name="stencil">Stencil对象</param>
        private void AddStencilParameters(Database db, DbCommand dbCommand, StencilInfo stencil)
        {
            // Binds all five entity fields, the blob included, as named input parameters, so the
            // SQL text of the command must use these exact names.
            db.AddInParameter(dbCommand, "@StencilsName", DbType.String, stencil.StencilsName);
            db.AddInParameter(dbCommand, "@StencilsData", DbType.Binary, stencil.StencilsData);
            db.AddInParameter(dbCommand, "@StencilsGuid", DbType.String, stencil.StencilsGuid);
            db.AddInParameter(dbCommand, "@TemplateId", DbType.String, stencil.TemplateID);
            db.AddInParameter(dbCommand, "@DISPLAYNAME", DbType.String, stencil.DisplayName);
        }

        /// <summary>
        /// 根据Stencil的主键（ID）查询一条记录
        /// </summary>
        /// <param name="StencilID">String，StencilID，查询条件</param>
        /// <returns>查询的结果</returns>
        public StencilInfo SelectByID(string StencilID)
        {
            StencilInfo stencil = null;
            Database db = DatabaseFactory.CreateDatabase();
            // Matches the templateID column by exact equality; if several stencils share that
            // value, only the first row the reader returns is mapped and the rest are ignored.
            string sqlCommand = @"SELECT * FROM dbo.TD_Stencils where templateID = @TEMPLATEID";
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            db.AddInParameter(dbCommand, "@TEMPLATEID", DbType.String, StencilID);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                if (reader != null && reader.Read())
                {
                    stencil = CreateEntityFromReader(reader);
                }
            }

            // Null when no row matched, so callers must check before use.
            return stencil;
        }
        /// <summary>
        /// 根据Stencil的显示名称查询一条记录
        /// </summary>
        /// <param name="DisplayName">String，显示名称，查询条件</param>
        /// <returns>查询的结果</returns>
        public StencilInfo SelectByDisplayName(string DisplayName)
        {
            StencilInfo stencil = null;
            Database db = DatabaseFactory.CreateDatabase();
            // Exact match on DISPLAYNAME; UploadStencils relies on this lookup to choose between
            // insert and update, and only the first matching row is returned.
            string sqlCommand = @"SELECT * FROM dbo.TD_Stencils where DISPLAYNAME = @DISPLAYNAME";
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            db.AddInParameter(dbCommand, "@DISPLAYNAME", DbType.String, DisplayName);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                if (reader != null && reader.Read())
                {
                    stencil = CreateEntityFromReader(reader);
                }
            }

            return stencil;
        }
        /// <summary>
        /// 根据模板ID模糊查询Stencil记录
        /// </summary>
        /// <param name="templateID">String，模板ID，查询条件</param>
        /// <returns>查询的结果</returns>
        public List<StencilInfo> SelectAll(string templateID)
        {
            List<StencilInfo> stencilList = new List<StencilInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            // Substring match: for templateID "T1" the pattern becomes %T1%, so rows with template
            // IDs "T1", "T10" and "AT1B" are all returned. Any % or _ inside templateID also acts
            // as a wildcard.
            string sqlCommand = @"SELECT * FROM dbo.TD_Stencils where templateid like CONCAT('%',@tempID,'%')";
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            db.AddInParameter(dbCommand, "@tempID", DbType.String, templateID);
            StencilInfo stencil = null;
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    stencil = CreateEntityFromReader(reader);
                    stencilList.Add(stencil);
                }
            }

            // An empty list, not null, is returned when nothing matches.
            return stencilList;
        }
        /// <summary>
        /// 查询所有Stencil记录
        /// </summary>
        /// <returns>查询的结果</returns>
        public List<StencilInfo> SelectAll()
        {
            List<StencilInfo> stencilList = new List<StencilInfo>();
            Database db = DatabaseFactory.CreateDatabase();
            // No filter: every stencil row of every template is loaded into memory, still without
            // the StencilsData blob.
            string sqlCommand = @"SELECT * FROM dbo.TD_Stencils";
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            StencilInfo stencil = null;
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    stencil = CreateEntityFromReader(reader);
                    stencilList.Add(stencil);
                }
            }

            return stencilList;
        }

        /// <summary>
        /// 判断是否为排除项
        /// </summary>
        public bool IsExcludeItem(string itemName)
        {
            bool result;
            // Exact, case-sensitive comparison: "SmartShape_" is excluded, but "SmartShape_12" and
            // "smartshape_" are not. Any name outside these five, null included, gives false.
            if (itemName == "Primitive_Connector" ||
            itemName == "_Custom_" ||
            itemName == "SmartShape_" ||
            itemName == "1D Closed polyline" ||
            itemName == "1D lines")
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
        /// 保存对象到指定目录
        /// </summary>
        /// <param name="stencilName">指定对象名</param>
        /// <param name="stencilData">对象数据</param>
        /// <param name="gStencileFileBasePath">对象保存目录</param>
        /// <param name="overwriteIfExist">是否覆盖</param>
        private void WriteByteArray2File(string stencilName, byte[] stencilData, string gStencileFileBasePath, bool overwriteIfExist)
        {
            // A null or empty base path falls back to the process's current directory; a relative
            // path is made absolute so the prefix test below compares like with like.
            string baseFullPath = string.IsNullOrEmpty(gStencileFileBasePath)
                ? System.IO.Directory.GetCurrentDirectory()
                : System.IO.Path.GetFullPath(gStencileFileBasePath);
            string savePathName = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFullPath, stencilName + @""));
            // A trailing separator is added so that a base of C:\stencils does not accept
            // C:\stencils2\a.vss as lying inside it.
            string basePrefix = baseFullPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())
                ? baseFullPath
                : baseFullPath + System.IO.Path.DirectorySeparatorChar;
            // Names that resolve outside the base folder, such as ..\a.vss or an absolute path
            // (which Path.Combine returns unchanged), are skipped silently: nothing is written and
            // no error is raised.
            if (!savePathName.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            // An existing file is left untouched unless overwriting was requested.
            if (System.IO.File.Exists(savePathName))
            {
                if (!overwriteIfExist)
                {
                    return;
                }
            }
            // FileMode.Create truncates an existing file, so a shorter new blob leaves no stale
            // bytes from the old one at the end.
            using (System.IO.FileStream fileStream = new System.IO.FileStream(savePathName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fileStream))
                {

                    writer.Write(stencilData);
                    writer.Flush();
                    writer.Close();
                }
                fileStream.Close();
            }
        }

        /// <summary>
        /// 从服务器下载某项目（Template）的所有Stencil对象并保存到本地指定文件夹中
        /// </summary>
        /// <param name="templateID">项目（Template）Id</param>
        /// <param name="gStencileFileBasePath">保存到本地的目录</param>
        /// <param name="overwriteIfExist">遇到文件重名是否覆盖</param>
        public List<StencilInfo> DownloadStencils(string templateID, string gStencileFileBasePath, bool overwriteIfExist)
        {
            List<StencilInfo> retStencilList = new List<StencilInfo>();
            StencilInfo stencil = null;
            byte[] data;
            // Unlike the Select methods, this query also reads StencilsData, and it matches
            // templateID exactly rather than by substring.
            string sqlCommand = @"SELECT [StencilsGuid],[StencilsName],[TemplateId],[StencilsData], DISPLAYNAME FROM [dbo].[TD_Stencils] where templateID=@TEMPLATEID";
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
            db.AddInParameter(dbCommand, "@TEMPLATEID", DbType.String, templateID);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    stencil = new StencilInfo();
                    stencil.StencilsGuid = reader["StencilsGuid"].ToString();
                    stencil.StencilsName = reader["StencilsName"].ToString();
                    stencil.TemplateID = reader["templateid"].ToString();
                    stencil.DisplayName = reader["DISPLAYNAME"].ToString();
                    // The entity is added before the write, so the returned list also names
                    // stencils whose file was skipped because it already existed or its name
                    // resolved outside the base folder.
                    retStencilList.Add(stencil);
                    // A NULL StencilsData arrives as DBNull and makes this cast throw, which ends
                    // the download part way through with earlier files already written.
                    data = (byte[])reader["StencilsData"];
                    WriteByteArray2File(stencil.StencilsName, data, gStencileFileBasePath, overwriteIfExist);
                }
            }

            return retStencilList;
        }

        /// <summary>
        /// 上传Stencil到服务器
        /// </summary>
        /// <param name="stencilDisplayName">要上传的Stencil的显示名称</param>
        /// <param name="stencileFilePath">要上传的Stencil文件路径</param>
        public void UploadStencils(string stencilDisplayName, string stencileFilePath)
        {
            // The display name is the key for this upsert: if no row has it, a new row is
            // inserted; otherwise the row found is updated.
            StencilInfo stencil = SelectByDisplayName(stencilDisplayName);
            string sqlCommand;
            if (stencil == null)
            {
                // The insert supplies no TemplateId value.
                sqlCommand = @"INSERT INTO [dbo].[TD_Stencils]([StencilsGuid],[StencilsName],[StencilsData],[DISPLAYNAME]) VALUES(@StencilsGuid, @StencilsName, @StencilsData, @DISPLAYNAME)";
            }
            else
            {
                // The update replaces only the GUID and the data. StencilsName, DISPLAYNAME and
                // TemplateId stay as they were, so a new file name for an existing display name is
                // not stored. Matching on the old GUID reaches exactly the row SelectByDisplayName
                // returned.
                sqlCommand = @"UPDATE [dbo].[TD_Stencils] SET [StencilsGuid] = @StencilsGuid, [StencilsData] = @StencilsData WHERE [StencilsGuid] = @OriginalStencilsGuid";
            }

            using (System.IO.FileStream fs = System.IO.File.OpenRead(stencileFilePath))
            {
                // The whole file is loaded into memory and sent as one binary parameter.
                byte[] bytesOfFile = new byte[fs.Length];
                fs.Read(bytesOfFile, 0, bytesOfFile.Length);
                Database db = DatabaseFactory.CreateDatabase();
                DbCommand dbCommand = db.GetSqlStringCommand(sqlCommand);
                if (stencil != null)
                {
                    // Only the update SQL refers to the old GUID, so this parameter is bound only
                    // in that branch.
                    db.AddInParameter(dbCommand, "@OriginalStencilsGuid", DbType.String, stencil.StencilsGuid);
                }
                // A fresh GUID is made on every upload, so an updated row's StencilsGuid changes
                // each time.
                db.AddInParameter(dbCommand, "@StencilsGuid", DbType.String, Guid.NewGuid().ToString());
                db.AddInParameter(dbCommand, "@StencilsData", DbType.Binary, bytesOfFile);
                // StencilsName is the file name with its extension but without its folder, and it
                // is the name DownloadStencils later writes to disk.
                db.AddInParameter(dbCommand, "@StencilsName", DbType.String, System.IO.Path.GetFileName(stencileFilePath));
                db.AddInParameter(dbCommand, "@DISPLAYNAME", DbType.String, stencilDisplayName);
                db.ExecuteNonQuery(dbCommand);
            }
        }
    }
}
