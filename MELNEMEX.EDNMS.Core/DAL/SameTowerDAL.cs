/*
 * Reads and writes the ednms_same_tower table, where rows that share a GROUPID mark shapes that
 * are the same tower. Callers find a shape's group with FindGroupID and pass it to
 * FindGroupTowers, FindOtherTower or GetGroupTowers. InsertSameTower adds a shape to a group, and
 * the DeleteSameTower overloads remove it. Every method opens the default Database from
 * configuration on its own, and the transactional delete runs its command inside the caller's
 * transaction. Values are passed as named parameters, while the equipment table names are
 * formatted straight into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using MELNEMEX.Framework.Commons;
using System.Data.Common;
namespace MELNEMEX.EDNMS.DAL
{
    public class SameTowerDAL
    {
        public List<SameTowerInfo> FindGroupTowers(string strTableName, string groupID, string shapeGUID, string DTableId)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The caller-named equipment table is joined to the group rows by shape GUID, so only
            // shapes present in that table are returned. The given shape itself is not excluded.
            string sql = string.Format(@"select t.EquipGuid SHAPE_GUID, t.TowerName TOWER_NAME, t.VisioName VISIO_NAME, t.VisioID VISIO_ID from {0} t, ednms_same_tower g where g.SHAPE_GUID=t.EquipGuid and g.GROUPID={1}", strTableName, db.BuildParameterName("GroupID"));

            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "GroupID", DbType.String, groupID);
            List<SameTowerInfo> towerList = new List<SameTowerInfo>();
            SameTowerInfo towerInfo = null;
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    towerInfo = new SameTowerInfo();
                    towerInfo.ShapeGUID = dr["SHAPE_GUID"].ToString();
                    towerInfo.TowerName = dr["TOWER_NAME"].ToString();
                    towerInfo.VisioName = dr["VISIO_NAME"].ToString();
                    towerInfo.VisioID = dr["VISIO_ID"].ToString();
                    towerList.Add(towerInfo);
                }
            }
            return towerList;
        }

        public string FindGroupID(string shapeGUID)
        {
            string strGroupID;
            Database db = DatabaseFactory.CreateDatabase();
            string strSql = string.Format(@"select GROUPID from ednms_same_tower where SHAPE_GUID={0}", db.BuildParameterName("ShapeGUID"));

            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            db.AddInParameter(dbCommand, "ShapeGUID", DbType.String, shapeGUID);
            // ExecuteScalar returns the first column of the first row. It gives null when no row
            // matches and DBNull.Value when GROUPID is NULL; DBNull.Value's ToString is also
            // empty, so both cases yield string.Empty. If a shape has rows in several groups, only
            // one of those group IDs is returned.
            object objGroupID = db.ExecuteScalar(dbCommand);

            if (objGroupID != null)
            {
                strGroupID = objGroupID.ToString();
            }
            else
            {
                strGroupID = string.Empty;
            }

            return strGroupID;
        }

        public List<SameTowerInfo> FindOtherTower(string strTableName, string groupID, string shapeGUID, string visioID)
        {
            List<SameTowerInfo> towerList = new List<SameTowerInfo>();
            string strSql = string.Empty;
            Database db = DatabaseFactory.CreateDatabase();
            // With a group ID, the other members of that group are returned. When groupID is null
            // or empty, the query falls back to the other towers on the drawing visioID. Both
            // queries exclude the given shape and keep only drawings with IS_DISPLAY '1' and
            // IS_TEMP '0'. The distinct keyword drops duplicate rows produced by the joins.
            if (!string.IsNullOrEmpty(groupID))
            {
                strSql = string.Format(@"select distinct t.EquipGuid SHAPE_GUID, t.TowerName TOWER_NAME, t.VisioID VISIO_ID from {0} t,ednms_visio_table e,ednms_same_tower g
    where g.GROUPID={1} and g.SHAPE_GUID=t.EquipGuid
    and t.VisioID=e.GUID
    and t.EquipGuid<>{2}
    and e.IS_DISPLAY='1' and e.IS_TEMP='0'", strTableName, db.BuildParameterName("GroupID"), db.BuildParameterName("ShapeGUID"));
            }
            else
            {
                strSql = string.Format(@"select distinct t.EquipGuid SHAPE_GUID, t.TowerName TOWER_NAME, t.VisioID VISIO_ID from {0} t,ednms_visio_table e
    where t.VisioID={1}
    and t.VisioID=e.GUID
    and t.EquipGuid<>{2}
    and e.IS_DISPLAY='1' and e.IS_TEMP='0'", strTableName, db.BuildParameterName("VisioID"), db.BuildParameterName("ShapeGUID"));
            }

            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            // All three parameters are added whichever query was built, though each query refers
            // to only two of them.
            db.AddInParameter(dbCommand, "VisioID", DbType.String, visioID);
            db.AddInParameter(dbCommand, "GroupID", DbType.String, groupID);
            db.AddInParameter(dbCommand, "ShapeGUID", DbType.String, shapeGUID);
            SameTowerInfo towerInfo = null;
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    towerInfo = new SameTowerInfo();
                    towerInfo.ShapeGUID = dr["SHAPE_GUID"].ToString();
                    towerInfo.TowerName = dr["TOWER_NAME"].ToString();
                    towerInfo.VisioID = dr["VISIO_ID"].ToString();
                    towerList.Add(towerInfo);
                }
            }
            return towerList;
        }

        public bool InsertSameTower(string groupID, string shapeGuid, string DTableId)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The GUID column is filled by the database's uuid() function, not by the caller.
            string strSql = string.Format(@"insert into ednms_same_tower(GUID,SHAPE_GUID,GROUPID,DEVICETYPE) 
    values(uuid(),{0},{1},{2})", db.BuildParameterName("ShapeGuid"), db.BuildParameterName("GroupID"), db.BuildParameterName("DTableId"));
            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            db.AddInParameter(dbCommand, "ShapeGuid", DbType.String, shapeGuid);
            db.AddInParameter(dbCommand, "GroupID", DbType.String, groupID);
            db.AddInParameter(dbCommand, "DTableId", DbType.String, DTableId);

            // Returns true when at least one row was inserted.
            return db.ExecuteNonQuery(dbCommand) > 0;
        }

        public List<string> GetGroupTowers(string groupID)
        {
            List<string> ret = new List<string>();

            Database db = DatabaseFactory.CreateDatabase();
            string strSql = string.Format(@"select * from ednms_same_tower where GROUPID={0}", db.BuildParameterName("GroupID"));
            DbCommand dbCommand = db.GetSqlStringCommand(strSql);
            db.AddInParameter(dbCommand, "GroupID", DbType.String, groupID);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    // Only SHAPE_GUID is read from each row, and a group with no rows gives an
                    // empty list.
                    ret.Add(dr["SHAPE_GUID"].ToString());
                }
            }
            return ret;
        }

        public bool DeleteSameTower(string shapeGuid)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                string strSql = string.Format(@"delete t from ednms_same_tower t where t.shape_guid={0}", db.BuildParameterName("ShapeGuid"));

                DbCommand dbCommand = db.GetSqlStringCommand(strSql);
                db.AddInParameter(dbCommand, "ShapeGuid", DbType.String, shapeGuid);
                // Deletes every row for the shape, so the shape leaves all of its groups. The
                // method returns true even when no row matched; a failure is logged and reported
                // as false instead of being thrown.
                db.ExecuteNonQuery(dbCommand);
                return true;
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除指定shape_guid的记录(使用transaction方式)
        /// </summary>
        /// <param name="shapeGuid"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public bool DeleteSameTower(string shapeGuid,DbTransaction transaction)
        {
            try
            {
                Database db = DatabaseFactory.CreateDatabase();
                string strSql = string.Format(@"delete t from ednms_same_tower t where t.shape_guid={0}", db.BuildParameterName("ShapeGuid"));

                DbCommand dbCommand = db.GetSqlStringCommand(strSql);
                db.AddInParameter(dbCommand, "ShapeGuid", DbType.String, shapeGuid);
                // The command runs inside the caller's transaction and the error is rethrown after
                // logging, so the caller can roll back. Committing and closing the connection are
                // left to the caller.
                db.ExecuteNonQuery(dbCommand,transaction);
                return true;
            }
            catch (Exception ex)
            {
                LogTextHelper.Error(ex);
                throw;
            }
        }
    }
}
