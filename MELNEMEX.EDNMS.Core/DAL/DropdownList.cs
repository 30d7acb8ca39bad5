/*
 * Reads and writes dropdown settings kept in three tables: device types in EDMDrpDeviceSetting,
 * each device type's dropdown fields in EDMDrpFieldSetting, and each field's values in
 * EDMDrpFieldValue. Each method opens the default Enterprise Library database and runs its own SQL
 * command. AddDropdownListField registers list-type stencil properties by calling Exist before
 * AddField, so a field is stored once per device type. Values are read in two steps: GetDrpFieldId
 * maps a device type and field name to FIELD_ID, then GetFieldVlaueById loads that field's value
 * rows, which GetDrpFieldVlaue joins into one semicolon-separated string.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 用于封装下拉列表属性的实体名称的类
    /// </summary>
    public class DropdownList
    {
        /// <summary>
        /// 获取
        /// </summary>
        public List<string> GetDeviceNames()
        {
            List<string> drpDeviceList = new List<string>();
            // There is no ORDER BY, so the order is whatever the database returns, and duplicate
            // device types are kept; an empty table gives an empty list.
            string sql = string.Format(@"SELECT DEVICE_TYPE FROM dbo.EDMDrpDeviceSetting");

            // CreateDatabase with no name uses the default database from configuration.
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);

            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    // ToString on a DBNull value gives an empty string, so null device types come
                    // back as "".
                    drpDeviceList.Add(reader["DEVICE_TYPE"].ToString());
                }
            }
            return drpDeviceList;

        }
        /// <summary>
        /// 通过实体名称获取相应的下拉列表属性的名称
        /// </summary>
        public List<string> GetDrpFieldName(string deviceType)
        {
            List<string> drpFieldNameList = new List<string>();
            string sql = @"SELECT FIELD_NAME FROM dbo.EDMDrpFieldSetting WHERE DEVICE_TYPE=@deviceType";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@deviceType", DbType.String, deviceType);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    drpFieldNameList.Add(reader["FIELD_NAME"].ToString());
                }
            }
            return drpFieldNameList;
        }
        /// <summary>
        /// 通过实体名称和属性名称获取相应的下拉列表属性的编号
        /// </summary>
        /// <param name="deviceType">实体类型名称</param>
        /// <param name="fieldName">属性名称</param>
        public string GetDrpFieldId(string deviceType, string fieldName)
        {
            // This stays empty when no row matches, and GetDrpFieldVlaue treats an empty id as
            // "not found".
            string strVal = string.Empty;
            string sql = @"SELECT FIELD_ID FROM dbo.EDMDrpFieldSetting WHERE DEVICE_TYPE=@deviceType AND FIELD_NAME=@fieldName";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@deviceType", DbType.String, deviceType);
            db.AddInParameter(dbCommand, "@fieldName", DbType.String, fieldName);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                // If several rows share the same device type and field name, each one overwrites
                // strVal, so the last row read wins.
                while (reader.Read())
                {
                    strVal = reader["FIELD_ID"].ToString();
                }
            }
            return strVal;
        }
        /// <summary>
        /// 添加下拉列表的属性值
        /// </summary>
        public bool AddFieldValue(string fieldId, string fieldValue)
        {
            bool result = false;
            // The INSERT has no column list, so the values follow the table's column order: a new
            // GUID string first, then the field id and the value.
            string sql = string.Format(@"INSERT INTO dbo.EDMDrpFieldValue VALUES('{0}',@fieldId,@fieldValue)", Guid.NewGuid().ToString());

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@fieldId", DbType.String, fieldId);
            db.AddInParameter(dbCommand, "@fieldValue", DbType.String, fieldValue);
            // The method returns true once ExecuteNonQuery finishes; a database error is thrown as
            // an exception, so false is never returned.
            db.ExecuteNonQuery(dbCommand);
            result = true;
            return result;
        }
        /// <summary>
        /// 通过属性值编号删除某下拉列表的属性值
        /// </summary>
        /// <param name="fieldValueId">属性值编号</param>
        public bool DeleteFieldValue(string fieldValueId)
        {
            bool result = false;
            string sql = @"DELETE FROM dbo.EDMDrpFieldValue WHERE ID=@fieldValueId";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@fieldValueId", DbType.String, fieldValueId);
            // The affected-row count is ignored, so this returns true even when no row has that
            // ID.
            db.ExecuteNonQuery(dbCommand);
            result = true;
            return result;
        }
        /// <summary>
        /// 添加实体的某属性为下拉列表，如果已经存在，则不作添加处理
        /// </summary>
        /// <param name="deviceType">实体名称</param>
        /// <param name="properties">实体属性集</param>
        public bool AddDropdownListField(string deviceType, List<StencilPropertyInfo> properties)
        {
            bool result = false;
            // Only visPropTypeListVar properties are considered. Because AddField returns true,
            // result is true once any new field is inserted and stays true; false means the list
            // was empty, had no list-type properties, or all of them already existed.
            foreach (StencilPropertyInfo info in properties)
            {
                if (info.PropType == PropType.visPropTypeListVar)
                {
                    // Exist and AddField run as two separate commands.
                    if (!Exist(deviceType, info.Name))
                    {
                        result = AddField(deviceType, info.Name);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 添加实体的某属性到数据库中
        /// </summary>
        /// <param name="deviceType">实体名称</param>
        /// <param name="fieldName">属性名称</param>
        bool AddField(string deviceType, string fieldName)
        {
            bool result = false;
            // As with value rows, the values depend on the table's column order: a new GUID, then
            // the device type, then the field name.
            string sql = string.Format(@"INSERT INTO dbo.EDMDrpFieldSetting VALUES('{0}',@deviceType,@fieldName)", Guid.NewGuid().ToString());

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@deviceType", DbType.String, deviceType);
            db.AddInParameter(dbCommand, "@fieldName", DbType.String, fieldName);
            db.ExecuteNonQuery(dbCommand);
            result = true;
            return result;
        }
        /// <summary>
        /// 检查属性是否存在表中
        /// </summary>
        bool Exist(string deviceType, string fieldName)
        {
            bool result = false;
            string sql = @"SELECT COUNT(*) FROM dbo.EDMDrpFieldSetting WHERE DEVICE_TYPE=@deviceType AND FIELD_NAME=@fieldName";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@deviceType", DbType.String, deviceType);
            db.AddInParameter(dbCommand, "@fieldName", DbType.String, fieldName);
            // ExecuteScalar returns COUNT(*) as a single value; any count above zero counts as an
            // existing row.
            int count = Convert.ToInt32(db.ExecuteScalar(dbCommand));
            result = count > 0;
            return result;
        }
        /// <summary>
        /// 通过属性编号获取该属性对应的属性值集合
        /// </summary>
        /// <param name="fieldId">属性编号</param>
        public List<DropdownValueInfo> GetFieldVlaueById(string fieldId)
        {
            List<DropdownValueInfo> list = new List<DropdownValueInfo>();
            DropdownValueInfo info = null;
            // SELECT * is read by column name, so only ID and FIELD_VALUE are used and any other
            // columns are ignored.
            string sql = @"SELECT * FROM dbo.EDMDrpFieldValue WHERE FIELD_ID=@fieldId";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "@fieldId", DbType.String, fieldId);
            using (IDataReader reader = db.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    info = new DropdownValueInfo();
                    // FiledId is copied from the argument, not read from the row, which matches
                    // because the query filters on it.
                    info.FiledId = fieldId;
                    info.FieldValueId = reader["ID"].ToString();
                    info.FieldValue = reader["FIELD_VALUE"].ToString();
                    list.Add(info);
                }
            }
            return list;
        }

        public string GetDrpFieldVlaue(string deviceType, string fieldName)
        {
            string strVal = string.Empty;

            // Example: ("Pump", "Size") resolves to a FIELD_ID; if none exists, fieldId is empty
            // and the result is "".
            string fieldId = GetDrpFieldId(deviceType, fieldName);
            if (!string.IsNullOrEmpty(fieldId))
            {
                List<DropdownValueInfo> infoList = GetFieldVlaueById(fieldId);
                foreach (DropdownValueInfo info in infoList)
                {
                    // Each value is trimmed and followed by ';'. For example, " A" and "B " build
                    // "A;B;".
                    strVal += info.FieldValue.Trim() + ";";
                }
            }
            // Trimming ';' from both ends turns "A;B;" into "A;B". A field with no values returns
            // "".
            return strVal.Trim(new char[] { ';' });

        }
    }
}
