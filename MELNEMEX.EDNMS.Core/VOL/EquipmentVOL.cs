/*
 * Turns a Visio shape's custom properties into a SQL INSERT for a device table whose columns come
 * from a DataTable schema. Each column name selects its value: the two drawing identifiers come
 * from parameters, ID maps to the shape's equipment GUID property, and every other column reads
 * the shape property of the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VisioLibrary;

namespace MELNEMEX.EDNMS.VOL
{
    /// <summary>
    /// 设备NMS端API实体类
    /// </summary>
    public class EquipmentVOL
    {
        public EquipmentVOL()
        {
        }

        /// <summary>
        /// 设备表名
        /// </summary>
        /// <param name="title"></param>
        /// <param name="deviceTables"></param>
        /// <returns></returns>
        private string get_TableName(List<Entity.DeviceTableInfo> deviceTables, string title)
        {
            // Returns the table of the first device whose name matches title ignoring case, or an
            // empty string when nothing matches or the list is empty.
            string tableName = string.Empty;
            foreach (Entity.DeviceTableInfo item in deviceTables)
            {
                if (item.DeviceName.Equals(title, StringComparison.OrdinalIgnoreCase))
                {
                    tableName = item.TableName;
                    break;
                }
            }
            return tableName;
        }

        /// <summary>  
        /// 此方法生成sql语句，往数据库插入图形信息
        /// </summary>  
        /// <param name="shape"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public string GetAddDeviceSql(Microsoft.Office.Interop.Visio.Shape shape, string tableName, System.Data.DataTable table, string visioID, string visioName)
        {
            string strSQL = string.Empty;
            string fieldNames = string.Empty;
            string fieldValues = string.Empty;
            string fieldValue = string.Empty;

            foreach (DataColumn col in table.Columns)
            {
                fieldNames += col.ColumnName + ",";
                // Column names are compared case-sensitively; e.g. column Voltage reads cell
                // Prop.Voltage, while ID reads Prop.EquipGuid.
                fieldValue = col.ColumnName == "VisioID" ? visioID : col.ColumnName == "VisioName" ? visioName : VisioUtility.GetShapeCellValue(shape, col.ColumnName == "ID" ? "Prop.EquipGuid" : "Prop." + col.ColumnName);

                if (string.IsNullOrEmpty(fieldValue))
                {
                    // Null or empty values are written as unquoted NULL, so an empty string is
                    // never stored.
                    fieldValues += "NULL,";
                }
                else
                {
                    // Single quotes are doubled so the value stays inside one SQL string literal,
                    // e.g. a'b becomes 'a''b'.
                    fieldValues += string.Format("'{0}',", fieldValue.Replace("'", "''"));
                }
            }
            // Trim drops the trailing commas; columns ID and Voltage with values g1 and empty give
            // INSERT INTO T(ID,Voltage) VALUES('g1',NULL).
            strSQL = string.Format("INSERT INTO {0}({1}) VALUES({2})",
                tableName,
                fieldNames.Trim(','),
                fieldValues.Trim(','));
            return strSQL;
        }
    }
}
