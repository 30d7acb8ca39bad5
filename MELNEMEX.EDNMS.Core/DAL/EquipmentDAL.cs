/*
 * Applies VisioID-keyed updates and deletes to each table that DeviceTableDAL.GetDeviceTables
 * returns, and runs caller-built SQL lists. Every command runs on the default DatabaseFactory
 * database inside the caller's DbTransaction, so commit and rollback stay with the caller. The
 * table list is read again on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.EDNMS.DAL
{
    public class EquipmentDAL
    {
        /// <summary>
        /// Set in the constructor; it supplies the device table names that each method loops over.
        /// </summary>
        DeviceTableDAL deviceTableDAL=null;
        public EquipmentDAL()
        {
            deviceTableDAL = new DeviceTableDAL();

        }
        /// <summary>
        /// Runs one UPDATE per table and returns true whenever the loop completes, even for an
        /// empty table list, so database errors surface only as exceptions.
        /// </summary>
        public bool RenameDeviceVisioName(string visioID, string newVisioName, DbTransaction transaction)
        {
            string renameDeviceCmdSql = String.Empty;
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCmd;
            List<DeviceTableInfo> lstDeviceTableInfo = deviceTableDAL.GetDeviceTables();
            bool returnFlag = false;
            foreach (DeviceTableInfo info in lstDeviceTableInfo)
            {

                renameDeviceCmdSql = string.Format("update {0} set VisioName = @NewVisioName where VisioID = @VisioID ", info.TableName);
                dbCmd = db.GetSqlStringCommand(renameDeviceCmdSql);
                db.AddInParameter(dbCmd, "@VisioID", DbType.String, visioID);
                db.AddInParameter(dbCmd, "@NewVisioName", DbType.String, newVisioName);
                db.ExecuteNonQuery(dbCmd, transaction);
            }

            returnFlag = true;
            return returnFlag;

        }
         public bool DeleteNoUsedDevice(string visioID, DbTransaction transaction)
        {
            string delDeviceCmdSql = String.Empty;
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCmd;
            List<DeviceTableInfo> lstDeviceTableInfo = deviceTableDAL.GetDeviceTables();
            bool returnFlag = false;
            foreach (DeviceTableInfo info in lstDeviceTableInfo)
            {
               
                 // A row is deleted only if StDeviceSymbolPoint has no row with that VisioID; when
                 // it has one, NOT IN excludes the id and the delete matches nothing.
                 delDeviceCmdSql = string.Format("delete from {0} where VisioID = @VisioID and  VisioID not in (select VisioID from {1} where VisioID = @VisioID)", info.TableName,DeviceTableInfo.StDeviceSymbolPoint.TableName);
                dbCmd = db.GetSqlStringCommand(delDeviceCmdSql);
                db.AddInParameter(dbCmd, "@VisioID", DbType.String, visioID);
                db.ExecuteNonQuery(dbCmd, transaction);
            }

            returnFlag = true;
            return returnFlag;

        }
        
        public bool RemoveAllDevice(string visioID, DbTransaction transaction)
        {
            string delDeviceCmdSql = String.Empty;

            List<DeviceTableInfo> lstDeviceTableInfo = deviceTableDAL.GetDeviceTables();
            foreach (DeviceTableInfo info in lstDeviceTableInfo)
            {
                // Builds one batch that shares a single @VisioID parameter; tables A and B give
                // "delete from A where VisioID=@VisioID; delete from B where VisioID=@VisioID; ".
                delDeviceCmdSql += String.Format(@"delete from {0} where VisioID=@VisioID; ", info.TableName);
            }
            // No tables means an empty batch, so the method returns before touching the database.
            if (delDeviceCmdSql.Length == 0) return true;

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCmd = db.GetSqlStringCommand(delDeviceCmdSql);
            db.AddInParameter(dbCmd, "@VisioID", DbType.String, visioID);
            db.ExecuteNonQuery(dbCmd, transaction);
            return true;

        }
        public void ExecuteAddSql(List<string> addSqlList, DbTransaction transaction)
        {
            Database db = DatabaseFactory.CreateDatabase();
            foreach (string addSql in addSqlList)
            {
                DbCommand dbCmd = db.GetSqlStringCommand(addSql);
           
                try
                {
                    db.ExecuteNonQuery(dbCmd, transaction);
                }
                catch 
                {

                    // Logs the failing SQL and rethrows the original exception, so later
                    // statements are skipped and earlier ones remain pending in the caller's
                    // transaction.
                    LogHelper.Error(addSql);
                    throw;
                }
            }
        }
    }
}       
