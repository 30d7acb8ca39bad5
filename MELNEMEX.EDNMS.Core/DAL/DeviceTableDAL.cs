/*
 * Keeps one generated table per device type in step with that type's property list. The registry
 * table p_DeviceTable maps a device type to a generated table name of the form TemplateN and a
 * GUID id, and p_DevicePropertyDes holds one description row per property column. AddProperties,
 * UpdatePropeties and Synchronize look up or create the registry row and its table, fill the
 * instance lists InsertKey and UpdateKey, and call Update, which turns those lists into ALTER
 * TABLE and description SQL run in one transaction. Dispose then empties the lists in a finally
 * block, so the lists must be filled before Update runs and are shared state between a public call
 * and Update. The remaining methods read registry rows, list distinct column values, run
 * caller-built SQL, and build an empty string-typed DataTable from a table's column schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 设备表的DAL层
    /// </summary>
    public class DeviceTableDAL
    {
        /// <summary>
        /// Receives the whole property list of a device type, through AddDropdownListField, after
        /// each add, update or synchronize call.
        /// </summary>
        private DropdownList BLL_List = new DropdownList();
        /// <summary>
        /// 修改后的属性
        /// </summary>
        private List<StencilPropertyInfo> UpdateKey = new List<StencilPropertyInfo>();
        /// <summary>
        /// 新增的属性
        /// </summary>
        private List<StencilPropertyInfo> InsertKey = new List<StencilPropertyInfo>();
        /// <summary>
        /// 设备表的构造函数
        /// </summary>
        public DeviceTableDAL()
        {
        }

        /// <summary>
        /// 释放变量资源
        /// </summary>
        private void Dispose()
        {
            // Only empties the two lists; it is called from finally blocks so the next public call
            // on this instance starts with no pending adds or modifies.
            this.UpdateKey.Clear();
            this.InsertKey.Clear();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b; null stays null, which string.Format then writes as nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Column type of a property on MariaDB. PropTypeDBString names the SQL Server alias types
        /// DBString, DBNumber, Bool, Date and Currency, which MariaDB lacks; the values are the shapes' cell texts.
        /// </summary>
        private static string SqlType(string propTypeDBString)
        {
            // The five alias names all map to nvarchar(255); any other text, such as a native type
            // name, is passed through unchanged into the DDL.
            switch (propTypeDBString)
            {
                case "DBString":
                case "DBNumber":
                case "Bool":
                case "Date":
                case "Currency":
                    return "nvarchar(255)";
                default:
                    return propTypeDBString;
            }
        }

        /// <summary>
        /// 增加属性
        /// </summary>
        /// <param name="deviceType">设备类型</param>
        /// <param name="oldProperties">原始数据</param>
        /// <param name="newPropertyInfo">新属性</param>
        /// <returns>成功或失败</returns>
        public bool AddProperties(string deviceType, List<StencilPropertyInfo> oldProperties, StencilPropertyInfo newPropertyInfo)
        {
            bool isSuccess = false;
            #region 如果数据为空准备添加新表的信息
            // When the device type has no registry row yet, GetNewDeviceTableInfo inserts one and
            // CreateNewTable builds the table from oldProperties; a failure there throws before
            // the try block, and CreateNewTable's return value is not checked because it returns
            // true or throws.
            DeviceTableInfo deviceTableInfo = GetDeviceTableByType(deviceType);
            if (deviceTableInfo == null)
            {
                deviceTableInfo = GetNewDeviceTableInfo(deviceType);
                CreateNewTable(deviceTableInfo, oldProperties);
            }
            #endregion

            #region 增加新属性
            try
            {
                // The single new property becomes an ADD clause in Update, so Update always has
                // work here and returns true unless it throws.
                this.InsertKey.Add(newPropertyInfo);

                #region 检查是下需要修改或增加字段
                isSuccess = Update(deviceTableInfo);

                List<StencilPropertyInfo> property = new List<StencilPropertyInfo>();

                // The list handed on is oldProperties followed by the new property.
                property.AddRange(oldProperties);
                property.Add(newPropertyInfo);
                BLL_List.AddDropdownListField(deviceType, property);
                #endregion
            }
            finally
            {
                Dispose();
            }
            return isSuccess;
            #endregion
        }

        /// <summary>
        /// 修改属性
        /// </summary>
        /// <param name="deviceType">设备类型</param>
        /// <param name="oldProperties">原始数据</param>
        /// <param name="updatedPropertyInfo">修改后的属性</param>
        /// <returns>成功或失败</returns>
        public bool UpdatePropeties(string deviceType, List<StencilPropertyInfo> oldProperties, StencilPropertyInfo updatedPropertyInfo)
        {
            bool isSuccess = false;
            #region 如果数据为空准备添加新表的信息
            DeviceTableInfo deviceTableInfo = GetDeviceTableByType(deviceType);
            // Same bootstrap as AddProperties: a missing registry row leads to a new TemplateN
            // table built from oldProperties before the modify runs.
            if (deviceTableInfo == null)
            {
                deviceTableInfo = GetNewDeviceTableInfo(deviceType);
                CreateNewTable(deviceTableInfo, oldProperties);
            }

            #endregion

            #region 修改属性
            try
            {
                // Queued as a modify, so Update changes the column's type and default and rewrites
                // ValueType and InVisible in its description row.
                UpdateKey.Add(updatedPropertyInfo);

                isSuccess = Update(deviceTableInfo);


                List<StencilPropertyInfo> property = new List<StencilPropertyInfo>();
                // The list handed on is oldProperties followed by the updated property.
                property.AddRange(oldProperties);
                property.Add(updatedPropertyInfo);
                BLL_List.AddDropdownListField(deviceType, property);
            }
            finally
            {
                Dispose();
            }

            return isSuccess;
            #endregion
        }

        /// <summary>
        /// 同步操作中删除属性
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="propName"></param>
        /// <returns></returns>
        public bool SynchronizeDelete(string deviceType, string propName, System.Data.Common.DbTransaction transaction)
        {
            #region 获取设备表信息
            DeviceTableInfo deviceTableInfo = GetDeviceTableByType(deviceType);
            // No registry row means nothing to delete, so the method reports false without
            // touching the database.
            if (deviceTableInfo == null)
            {
                return false;
            }
            #endregion

            #region 删除属性
            string sqlCommand = string.Empty;
            // Removes the description row for this property of this table, matched by table id and
            // property name through parameters.
            sqlCommand = "delete from p_DevicePropertyDes where tableID=@tableId and PropertyName=@propName";

            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

            DbCommand deleteDesCommand = dataBase.GetSqlStringCommand(sqlCommand);
            dataBase.AddInParameter(deleteDesCommand, "@tableId", DbType.String, deviceTableInfo.TableId);
            dataBase.AddInParameter(deleteDesCommand, "@propName", DbType.String, propName);

            // The stored procedure receives the physical table name and the property name.
            DbCommand dropColumnCommand = dataBase.GetStoredProcCommand("sp_DeleteDeviceProperty");

            dataBase.AddInParameter(dropColumnCommand, "@tableName", DbType.String, deviceTableInfo.TableName);
            dataBase.AddInParameter(dropColumnCommand, "@name", DbType.String, propName);

            // Both commands run in the caller's transaction, description row first and stored
            // procedure second; committing or rolling back is left to the caller, and any
            // exception propagates instead of producing false.
            dataBase.ExecuteNonQuery(deleteDesCommand, transaction);

            dataBase.ExecuteNonQuery(dropColumnCommand, transaction);

            return true;
            #endregion
        }

        /// <summary>
        /// 根据查询条件获得设备表对象
        /// </summary>
        /// <param name="whereCondtion">查询条件</param>
        /// <returns>设备表对象</returns>
        public DeviceTableInfo GetDeviceTable(string whereCondtion)
        {
            // An empty condition would leave a bare WHERE, so it is rejected before any SQL is
            // built.
            if (string.IsNullOrEmpty(whereCondtion))
            {
                throw new ArgumentNullException("whereCondtion为空，无法查询 无相关记录");
            }

            string sqlCommand = string.Empty;

            // The condition is inserted verbatim; the callers in this class build it with
            // SqlEscape around the quoted value.
            sqlCommand = string.Format("Select * from p_DeviceTable where {0}", whereCondtion);

            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

            DbCommand dbCommand = dataBase.GetSqlStringCommand(sqlCommand);

            DeviceTableInfo deviceTableInfo = null;
            using (System.Data.IDataReader rd = dataBase.ExecuteReader(dbCommand))
            {
                // Only the first matching row is read; when none matches the method returns null.
                if (rd.Read())
                {
                    deviceTableInfo = new DeviceTableInfo();
                    deviceTableInfo.TableId = rd["TableID"].ToString();
                    deviceTableInfo.TableName = rd["TableName"].ToString();
                    deviceTableInfo.DeviceName = rd["DeviceType"].ToString();
                }
            }
            return deviceTableInfo;
        }

        /// <summary>
        /// 根据设备类型获得设备表的表名
        /// </summary>
        /// <param name="deviceType">设备的类型</param>
        /// <returns>设备入库时作为表名的标识</returns>
        public string GetTableName(string deviceType)
        {
            string tableName = string.Empty;

            // Returns an empty string, not null, when the device type has no registry row.
            DeviceTableInfo deviceTableInfo = GetDeviceTable(string.Format("DeviceType='{0}'", SqlEscape(deviceType)));
            if (deviceTableInfo != null)
            {
                tableName = deviceTableInfo.TableName;
            }
            return tableName;
        }

        /// <summary>
        /// 根据设备类型获得设备表的ID
        /// </summary>
        /// <param name="deviceType">设备的类型</param>
        /// <returns>设备表的ID</returns>
        public string GetTableID(string deviceType)
        {
            string id = string.Empty;
            // Returns an empty string when the device type has no registry row.
            DeviceTableInfo deviceTableInfo = GetDeviceTable(string.Format("DeviceType='{0}'", SqlEscape(deviceType)));
            if (deviceTableInfo != null)
            {
                id = deviceTableInfo.TableId;
            }
            return id;
        }

        /// <summary>
        /// 根据设备表的ID获得设备表的表名
        /// </summary>
        /// <param name="tableId">设备表的ID</param>
        /// <returns>设备入库时作为表名的标识</returns>
        public string GetTableNameByTableId(string tableId)
        {
            string tableName = string.Empty;
            // Looks up by TableID instead of DeviceType and returns an empty string when no row
            // matches.
            DeviceTableInfo deviceTableInfo = GetDeviceTable(string.Format("TableID='{0}'", SqlEscape(tableId)));
            if (deviceTableInfo != null)
            {
                tableName = deviceTableInfo.TableName;
            }

            return tableName;
        }

        /// <summary>
        /// 创建新的设备表
        /// </summary>
        /// <param name="tableInfo">表字表本身的信息</param>
        /// <param name="properties">字段的集合</param>
        /// <returns>成功为true; 建表失败时删去其设备表记录并抛出异常</returns>
        public bool CreateNewTable(DeviceTableInfo tableInfo, List<StencilPropertyInfo> properties)
        {
            bool result = false;

            // Every generated table starts with three fixed columns: ID as a char(36) primary key
            // defaulting to '0', VisioID and VisioName; property columns follow.
            string tableSql = string.Format("create table {0}( [ID] char(36) default('0') primary key,[VisioID] varchar(36),[VisioName] nvarchar(255),", tableInfo.TableName);
            string sql = string.Empty;

            foreach (StencilPropertyInfo item in properties)
            {
                // A property named name, in any letter case, gets no default, while every other
                // property column defaults to the empty string.
                if (item.Name.Equals("name", StringComparison.OrdinalIgnoreCase))
                {
                    tableSql += string.Format("[{0}] {1},", item.Name, SqlType(item.PropTypeDBString));
                }
                else
                {
                    tableSql += string.Format("[{0}] {1} default(''),", item.Name, SqlType(item.PropTypeDBString));
                }
                // One description row per property, inserted positionally: a new GUID, the table
                // id, the escaped property name, the integer type and the invisible flag as 1 or
                // 0, so the column order of p_DevicePropertyDes must match this order.
                sql = sql + string.Format("insert into p_DevicePropertyDes values ('{0}','{1}','{2}',{3},{4});",
                                          System.Guid.NewGuid().ToString("D"),
                                          tableInfo.TableId,
                                          SqlEscape(item.Name),
                                          item.PropTypeDBInteger,
                                          item.InVisible ? 1 : 0) + "\r\n";
            }
            // Trim removes the trailing comma left by the loop, e.g. ...[Power] nvarchar(255)
            // default(''), becomes ...[Power] nvarchar(255) default('')); with an empty property
            // list the comma after VisioName is trimmed and the table gets only the three fixed
            // columns.
            tableSql = tableSql.Trim(',') + ");";

            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

            DbCommand createSql = dataBase.GetSqlStringCommand(tableSql);
            DbCommand insertSql = dataBase.GetSqlStringCommand(sql);

            System.Data.Common.DbConnection dbConnection = dataBase.CreateConnection();

            try
            {
                dbConnection.Open();

                // The CREATE TABLE and the description inserts share one transaction on this
                // explicitly opened connection.
                System.Data.Common.DbTransaction tran = dbConnection.BeginTransaction();
                try
                {
                    dataBase.ExecuteNonQuery(createSql, tran);
                    dataBase.ExecuteNonQuery(insertSql, tran);
                    tran.Commit();

                    result = true;
                }
                catch
                {
                    // After rolling back, the registry row written by GetNewDeviceTableInfo is
                    // deleted outside the transaction and the exception is rethrown, so the method
                    // returns true or throws and never returns false.
                    tran.Rollback();
                    dataBase.ExecuteNonQuery(dataBase.GetSqlStringCommand(string.Format("delete from p_DeviceTable where TableID='{0}'", tableInfo.TableId)));
                    throw;
                }
                // Close runs only on success; the finally block disposes the connection on both
                // paths.
                dbConnection.Close();
            }
            finally
            {
                dbConnection.Dispose();
            }



            return result;
        }

        /// <summary>
        /// 根据新增和修改的属性修改表结构和属性描述
        /// </summary>
        /// <param name="tableInfo">设备表信息</param>
        /// <returns>成功或失败</returns>
        private bool Update(DeviceTableInfo tableInfo)
        {
            // Returns true only when at least one list is non-empty and the transaction commits;
            // with both lists empty no SQL runs and the result is false.
            bool result = false;
            string tableSql = string.Empty;
            string sql = string.Empty;
            string alterSql = string.Empty;
            string updateSql = string.Empty;

            if (InsertKey.Count > 0 || UpdateKey.Count > 0)
            {
                if (InsertKey.Count > 0)
                {
                    // All added columns go into one ALTER TABLE statement, e.g. two items give
                    // alter table [Template3] ADD [A] nvarchar(255) default(''),ADD [B]
                    // nvarchar(255) default('') after the trailing comma is trimmed.
                    tableSql = string.Format("alter table [{0}] ", tableInfo.TableName);

                    foreach (StencilPropertyInfo item in InsertKey)
                    {
                        tableSql = tableSql + string.Format("ADD [{0}] {1} default(''),", item.Name, SqlType(item.PropTypeDBString));
                        // Description inserts use the same positional column order as
                        // CreateNewTable, each with a fresh GUID.
                        sql = sql + string.Format("insert into p_DevicePropertyDes values ('{0}','{1}','{2}',{3},{4});",
                                                  System.Guid.NewGuid().ToString("D"),
                                                  tableInfo.TableId,
                                                  SqlEscape(item.Name),
                                                  item.PropTypeDBInteger,
                                                  item.InVisible ? 1 : 0) + "\r\n";
                    }
                    tableSql = tableSql.Trim(',');
                }

                if (UpdateKey.Count > 0)
                {
                    alterSql = string.Format("alter table [{0}] ", tableInfo.TableName);

                    foreach (StencilPropertyInfo item in UpdateKey)
                    {
                        // Modified columns are likewise combined into one ALTER TABLE with
                        // comma-separated modify clauses, each resetting the default to the empty
                        // string.
                        alterSql = alterSql + string.Format("modify [{0}] {1} default(''),", item.Name, SqlType(item.PropTypeDBString));
                        // Each modified property also gets its description row rewritten with the
                        // new ValueType and InVisible, matched by table id and escaped property
                        // name.
                        updateSql = updateSql + string.Format("update p_DevicePropertyDes set ValueType={0},InVisible={1} where TableId='{2}' and PropertyName='{3}';",
                                                              item.PropTypeDBInteger,
                                                              item.InVisible ? 1 : 0,
                                                              tableInfo.TableId,
                                                              SqlEscape(item.Name)) + "\r\n";
                    }
                    alterSql = alterSql.Trim(',');
                }

                Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

                System.Data.Common.DbConnection dbConnection = dataBase.CreateConnection();


                try
                {
                    dbConnection.Open();

                    // Adds run before modifies, and all four statements share one transaction so
                    // the description rows follow the table structure.
                    System.Data.Common.DbTransaction tran = dbConnection.BeginTransaction();
                    try
                    {
                        if (InsertKey.Count > 0)// 当有属性增加时才执行
                        {
                            DbCommand updateDeviceTableCommand = dataBase.GetSqlStringCommand(tableSql);
                            DbCommand insertDevicePropertyCommand = dataBase.GetSqlStringCommand(sql);
                            dataBase.ExecuteNonQuery(updateDeviceTableCommand, tran);
                            dataBase.ExecuteNonQuery(insertDevicePropertyCommand, tran);
                        }

                        if (UpdateKey.Count > 0)// 当有属性修改时才执行
                        {
                            DbCommand alterDeviceTableCommand = dataBase.GetSqlStringCommand(alterSql);
                            DbCommand updateDevicePropertyCommand = dataBase.GetSqlStringCommand(updateSql);
                            dataBase.ExecuteNonQuery(alterDeviceTableCommand, tran);
                            dataBase.ExecuteNonQuery(updateDevicePropertyCommand, tran);
                        }

                        tran.Commit();
                        result = true;
                    }
                    catch (Exception)
                    {
                        // On any failure the transaction is rolled back and the exception
                        // rethrown; the caller's finally still clears the lists.
                        tran.Rollback();
                        throw;
                    }

                    dbConnection.Close();
                }
                finally
                {
                    dbConnection.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// 同步操作
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        public bool Synchronize(string deviceType, List<StencilPropertyInfo> properties)
        {
            bool isSuccess = false;
            #region 如果数据为空准备添加新表的信息
            // An existing table is diffed against the incoming properties; a missing one is
            // created with all of them at once, without Update.
            DeviceTableInfo deviceTableInfo = GetDeviceTableByType(deviceType);
            try
            {
                if (deviceTableInfo != null)
                {
                    // CacheTableInfo replaces both lists with the differences, so Update only adds
                    // new columns and modifies changed ones.
                    CacheTableInfo(deviceTableInfo.TableId, properties);
                    #region 检查是下需要修改或增加字段
                    isSuccess = Update(deviceTableInfo);
                    #endregion
                }
                else
                {
                    deviceTableInfo = GetNewDeviceTableInfo(deviceType);
                    // For a new device type the result is CreateNewTable's, which is true or an
                    // exception.
                    isSuccess = CreateNewTable(deviceTableInfo, properties);
                }

                //属性表
                BLL_List.AddDropdownListField(deviceType, properties);
            }
            finally
            {
                //释放
                Dispose();
            }
            #endregion
            // False is also returned when the table exists and nothing differs, because Update
            // then runs no SQL.
            return isSuccess;
        }

        /// <summary>
        /// Diffs the incoming properties against the stored description rows: names not found go to
        /// InsertKey, names whose type or invisible flag differs go to UpdateKey, and unchanged
        /// ones go nowhere. Description rows with no incoming property are left alone, and rows
        /// with valueType 100 are excluded from the comparison, so a property stored with that type
        /// counts as new.
        /// </summary>
        private bool CacheTableInfo(string tableId, List<StencilPropertyInfo> properties)
        {
            string sql = "select * from p_DevicePropertyDes where tableID=@tableId and valueType<>100";

            // Fresh lists replace any pending entries, so earlier queued adds or modifies on this
            // instance are discarded.
            UpdateKey = new List<StencilPropertyInfo>();
            InsertKey = new List<StencilPropertyInfo>();

            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

            DbCommand selectCommand = dataBase.GetSqlStringCommand(sql);
            dataBase.AddInParameter(selectCommand, "@tableId", DbType.String, tableId);

            DataTable dataTable = dataBase.ExecuteDataSet(selectCommand).Tables[0];

            try
            {
                foreach (StencilPropertyInfo item in properties)
                {
                    //根据同步过来的属性查找相同属性名的行
                    DataRow[] dataRow = dataTable.Select(string.Format("PropertyName='{0}'", SqlEscape(item.Name)));
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        //是否有值类型或不可见属性发生了变化
                        int propTypeDBInteger = System.Convert.ToInt32(dataRow[0]["valueType"]);
                        // The stored flag is converted to bool, so 0 and 1 compare against
                        // item.InVisible as false and true.
                        bool inVisible = System.Convert.ToBoolean(dataRow[0]["inVisible"]);

                        if (item.PropTypeDBInteger != propTypeDBInteger || item.InVisible != inVisible)
                        {
                            UpdateKey.Add(item);
                        }
                    }
                    else
                    {
                        InsertKey.Add(item);
                    }
                }
                // Returns true whenever the loop finishes; exceptions are rethrown unchanged.
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 根据设备类型获得设备表对象
        /// </summary>
        /// <param name="deviceType">设备的类型</param>
        /// <returns>设备表对象</returns>
        private DeviceTableInfo GetDeviceTableByType(string deviceType)
        {
            DeviceTableInfo deviceTableInfo = null;

            // Parameterised lookup of the registry row; like GetDeviceTable it takes only the
            // first row and returns null when none exists.
            string sqlCommand = "Select * from p_DeviceTable where DeviceType=@deviceType";

            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();

            DbCommand dbCommand = dataBase.GetSqlStringCommand(sqlCommand);
            dataBase.AddInParameter(dbCommand, "@deviceType", DbType.String, deviceType);

            using (IDataReader rd = dataBase.ExecuteReader(dbCommand))
            {
                if (rd.Read())
                {
                    deviceTableInfo = new DeviceTableInfo();
                    deviceTableInfo.TableId = rd["TableID"].ToString();
                    deviceTableInfo.TableName = rd["TableName"].ToString();
                    deviceTableInfo.DeviceName = rd["DeviceType"].ToString();
                }
            }
            return deviceTableInfo;
        }

        /// <summary>
        /// 为设备类型新增设备表记录
        /// </summary>
        /// <param name="deviceType">设备的类型</param>
        /// <returns>设备表对象</returns>
        private DeviceTableInfo GetNewDeviceTableInfo(string deviceType)
        {
            DeviceTableInfo tableInfo = null;

            string sql = string.Format("Select count(*) from p_DeviceTable");
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbCommand countCommand = dataBase.GetSqlStringCommand(sql);

            // Numbering starts at the registry row count plus one and climbs until a TemplateN
            // name is unused, e.g. with 5 rows where Template6 is taken and Template7 is free, the
            // new table is Template7.
            int tableCount = Convert.ToInt32(dataBase.ExecuteScalar(countCommand));
            int tableID = tableCount + 1;

            while (true)
            {
                sql = string.Format("Select count(*) from p_DeviceTable where TableName='Template{0}'", tableID);
                DbCommand existCommand = dataBase.GetSqlStringCommand(sql);
                int count = Convert.ToInt32(dataBase.ExecuteScalar(existCommand));
                if (count == 0)
                {
                    break;
                }
                tableID++;
            }

            string tableName = string.Format("Template{0}", tableID);

            string guidString = System.Guid.NewGuid().ToString("D");
            sql = string.Format("insert into p_DeviceTable(TableID,TableName,DeviceType) values('{0}','{1}','{2}')", guidString, tableName, SqlEscape(deviceType));
            DbCommand insertCommand = dataBase.GetSqlStringCommand(sql);

            // The registry row is inserted immediately and outside any transaction; if building
            // the table then fails, CreateNewTable deletes this row again.
            dataBase.ExecuteNonQuery(insertCommand);

            tableInfo = new DeviceTableInfo();
            tableInfo.DeviceName = deviceType;
            tableInfo.TableId = guidString;
            tableInfo.TableName = tableName;


            return tableInfo;
        }

        public List<DeviceTableInfo> GetDeviceTables()
        {
            List<DeviceTableInfo> TableList = new List<DeviceTableInfo>();
            DeviceTableInfo info = null;
            // Registry rows whose TableName is null are left out; every other row becomes one
            // DeviceTableInfo in reader order.
            string sql = string.Format(@"select * from p_DeviceTable where tableName is not null");
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dataBase.GetSqlStringCommand(sql);

            using (IDataReader rd = dataBase.ExecuteReader(dbCommand))
            {
                while (rd.Read())
                {
                    info = new DeviceTableInfo();
                    info.TableId = rd["TableID"].ToString();
                    info.TableName = rd["TableName"].ToString();
                    info.DeviceName = rd["DeviceType"].ToString();
                    TableList.Add(info);
                }
            }


            return TableList;
        }

        //获得指定表的指定属性列所有值
        public List<string> GetDevicePropertyValue(string tableName, string propertyName)
        {
            List<string> list = new List<string>();
            // GROUP BY returns each distinct value of the column once; both names are inserted
            // unbracketed and verbatim into the SQL.
            string sql = string.Format(@"select {0} from {1} group by {0} ", propertyName, tableName);
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dataBase.GetSqlStringCommand(sql);

            using (IDataReader rd = dataBase.ExecuteReader(dbCommand))
            {
                while (rd.Read())
                {
                    // Each value is turned into text with ToString, so a database null comes back
                    // as an empty string.
                    list.Add(rd[0].ToString());
                }
            }
            return list;
        }

        //根据sql进行检索设备
        public DataSet GetSearchDataFromView(string conditionSql)
        {
            string sql = "";
            sql = sql + conditionSql;
            // The caller supplies the complete statement, which is run as is, and all result sets
            // come back in the DataSet.
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dataBase.GetSqlStringCommand(sql);
            return dataBase.ExecuteDataSet(dbCommand);
        }


        public DataSet GetStatisticDataFromView(string conditionSql)
        {
            string sql = "";
            sql = sql + conditionSql;
            // Same as GetSearchDataFromView: the caller's statement runs unchanged and its result
            // sets are returned.
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dataBase.GetSqlStringCommand(sql);
            return dataBase.ExecuteDataSet(dbCommand);
        }


        #region 获对应的表名
        public DeviceTableInfo GetTableNameByDevice(List<DeviceTableInfo> deviceTables, string deviceType)
        {
            DeviceTableInfo deviceTable = null;
            // Matching ignores case and the loop does not stop early, so the last matching entry
            // wins; null is returned when none matches.
            foreach (DeviceTableInfo item in deviceTables)
            {
                if (item.DeviceName.Equals(deviceType, StringComparison.OrdinalIgnoreCase))
                {
                    deviceTable = item;
                }
            }
            return deviceTable;
        }
        #endregion

        #region 创建虚表
        /// <summary>
        /// 根据表名获得一张和原生表一样的表 创建虚表
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable GetTableByDeviceType(string tableName)
        {
            DataTable dataTable = new DataTable();
            List<string> colListName = new List<string>();
            // The columns come from a schema-only read of the named table, so the returned
            // DataTable has the same column names but no rows.
            colListName = GetColumnNames(tableName);
            if (colListName.Count > 0)
            {
                foreach (string item in colListName)
                {
                    DataColumn dataColumn = new DataColumn();
                    // Every column is typed string regardless of its database type.
                    dataColumn.DataType = Type.GetType("System.String");
                    dataColumn.Caption = item;
                    dataColumn.ColumnName = item;
                    dataTable.Columns.Add(dataColumn);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// 获得根据表名获得它所有的列名的集合
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private List<string> GetColumnNames(string tableName)
        {
            // Only null is rejected here; the name is otherwise passed straight into the SELECT
            // built by GetColumnAttribute.
            if (tableName == null)
            {
                throw new ArgumentNullException("CN_PropNameIsNull");
            }
            List<string> list = new List<string>();
            DataTable dataTable = GetColumnAttribute(tableName);
            foreach (DataRow row in dataTable.Rows)
            {
                // GetSchemaTable yields one row per result column, and its ColumnName field gives
                // the names in column order.
                list.Add(row["ColumnName"].ToString());
            }
            return list;
        }
        /// <summary>
        /// 根据表名得到每列的属性及类型
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        private DataTable GetColumnAttribute(string tableName)
        {
            DataTable dataTable = null;
            // The table name is concatenated directly into the statement.
            string selectSql = "select * from " + tableName;
            Microsoft.Practices.EnterpriseLibrary.Data.Database dataBase = DatabaseFactory.CreateDatabase();
            DbConnection Conn = dataBase.CreateConnection();
            try{
                Conn.Open();
                DbCommand cmd = dataBase.GetSqlStringCommand(selectSql);
                // The command is executed on the connection directly instead of through the
                // Database helper, so the connection is opened here and must be attached to the
                // command first.
                cmd.Connection = Conn;

                // SchemaOnly returns column metadata without reading rows, and KeyInfo adds key
                // details to the schema table.
                using (IDataReader reader = (IDataReader)cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    dataTable = reader.GetSchemaTable();
                }


                Conn.Close();
            }
            finally
            {
                Conn.Dispose();
            }
         
            return dataTable;
        }
        #endregion
    }
}
