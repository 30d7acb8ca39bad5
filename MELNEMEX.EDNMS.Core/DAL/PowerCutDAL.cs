/*
 * Works out which equipment loses power when break points are opened, keeping the results in
 * database tables scoped by the client IP. The constructor clears the client's earlier connection
 * data. Callers can then run connection SQL and call PowerCutAnalyzing, which walks the equipment
 * tree below each break point and inserts one row per affected item. The other public methods read
 * those results back, copy the rows returned by the GetCompareHasElectEquipment query into a
 * separate table with insert-or-update, or delete the results. Each method opens its own Database
 * from DatabaseFactory and builds SQL by formatting templates from Commons.PPSql.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 停电规划分析
    /// </summary>
    public class PowerCutDAL
    {   
        /// <summary>
        /// Set once in the constructor; it is a format argument to most SQL templates and is
        /// written into the LoginIP parameters, so it scopes what this instance reads, writes and
        /// clears.
        /// </summary>
        private string clientIP;

        /// <summary>
        /// 停电分析
        /// </summary>
        /// <param name="LoginIP"></param>
        public PowerCutDAL(string LoginIP)
        {
            clientIP = LoginIP;
            // Constructing the object runs database commands at once; clientIP must be assigned
            // first because both clear statements are formatted with it.
            ClearConnectionModel();
        }


        /// <summary>
        /// 链接关系
        /// </summary>
        public void ClearConnectionModel()
        {
            Database db = DatabaseFactory.CreateDatabase();
            string ClearModelSql = string.Empty;

            // Two separate commands with no shared transaction: the comparison connection data is
            // cleared first, then the power-cut connection data, so a failure in the second leaves
            // the first already applied.
            ClearModelSql = string.Format(Commons.PPSql.GetCompareClearConnectionSql_Access, clientIP);
            DbCommand dbc = db.GetSqlStringCommand(ClearModelSql);
            db.ExecuteNonQuery(dbc);

            ClearModelSql = string.Format(Commons.PPSql.GetPowerCutClearConnectionSql, clientIP);
            dbc = db.GetSqlStringCommand(ClearModelSql);
            db.ExecuteNonQuery(dbc);
        }

        /// <summary>
        /// 执行连接关系的语句
        /// </summary>
        /// <param name="sqlList"></param>
        public void ExecuteConnectionSql(List<string> sqlList)
        {
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = null;
            // Statements run in list order, each as raw text with no parameters; an exception
            // stops the loop with the earlier statements already executed, and an empty list does
            // nothing.
            foreach (string sql in sqlList)
            {
                dbc = db.GetSqlStringCommand(sql);
                db.ExecuteNonQuery(dbc);
            }

        }

        /// <summary>
        /// 停电规划分析
        /// </summary>
        public bool PowerCutAnalyzing()
        {
            List<int> FirstPointIdList = new List<int>();
            FirstPointIdList = GetBreakPointIdList();      //获取符合条件的断开点   
            foreach (var FPId in FirstPointIdList)
            {
                #region 第一步：获取直接受影响的设备
                // A fresh dictionary for each break point, so the visited check only covers one
                // tree; equipment reachable from two break points is collected once for each, with
                // a different BelongTo.
                Dictionary<int, PowerCutRelationInfo> DicEquipments = new Dictionary<int, PowerCutRelationInfo>();

                // Both arguments start as the break point, which is the root and is also the ID
                // the walk refuses to revisit.
                GetEquipmentsByFirstPoint(FPId, FPId, ref DicEquipments);


                List<PowerCutRelationInfo> list = new List<PowerCutRelationInfo>();


                PowerCutRelationInfo firstPoint = null;
                // If any reached equipment is itself a break point, the method returns false at
                // once; this break point's list is not inserted, but rows inserted for earlier
                // break points stay in the table.
                foreach (PowerCutRelationInfo equipment in DicEquipments.Values)
                {
                    // Equipment with no matching row is left out of the list, yet it is still
                    // checked against the break points.
                    firstPoint = GetPowerCutEquipment(equipment.ID);
                    if (null != firstPoint)
                    {
                        // The loaded row has no PID or BelongTo, so the parent found during the
                        // walk and the owning break point are copied onto it.
                        firstPoint.PID = equipment.PID;
                        firstPoint.BelongTo = FPId.ToString();
                        list.Add(firstPoint);
                    }

                    ///受影响设备中包含断开点时，分析终止
                    if (FirstPointIdList.Contains(equipment.ID))
                        return false;
                }

                #endregion
                #region 第二步：停电分析开始，插入所有受损设备
                // The root row gets PID -1 and the break point type constants; fields not set
                // here, such as ModelId, GUID and Length, keep their defaults.
                firstPoint = new PowerCutRelationInfo();
                firstPoint.ID = FPId;
                firstPoint.PID = -1;
                firstPoint.LoginIP = clientIP;
                firstPoint.Type = Commons.PPSql.BreakPointType;
                firstPoint.DeviceType = Commons.PPSql.BreakPointDeviceType;
                firstPoint.BelongTo = FPId.ToString();
                list.Add(firstPoint);

                // Inserted only after every reached item has passed the break point check, one
                // command per row.
                InsertPowerCutEquipment(list);
                #endregion
            }

            // Also true when no break points exist, in which case nothing is inserted; under the
            // OPERATOR version nothing is written either, because both the walk and the insert
            // return early.
            return true;


        }




        /// <summary>
        /// 获取断开点集合
        /// </summary>
        /// <returns></returns>
        private List<int> GetBreakPointIdList()
        {

            string SQLString = string.Format(Commons.PPSql.GetBreakPointIdList, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            List<int> list = new List<int>();
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                while (dr.Read())
                {
                    // Convert.ToInt32 throws if the column is DBNull.
                    list.Add(Convert.ToInt32(dr[Commons.PPSql.BreakPointId]));
                }
            }
            return list;
        }

        /// <summary>
        /// 根据断开点获取关系树
        /// </summary>
        /// <param name="topid">根节点</param>
        /// <param name="parentid">当前节点</param>
        /// <param name="dic"></param>
        private void GetEquipmentsByFirstPoint(int topid, int parentid, ref Dictionary<int, PowerCutRelationInfo> dic)
        {
            // Under the OPERATOR version the tree is never walked, so the dictionary stays empty.
            if (Commons.CurrProjectVersion == (int)EnumProjectVersion.OPERATOR)
                return;

            Database db = DatabaseFactory.CreateDatabase();
            PowerCutRelationInfo model = null;
            string SQLString = string.Empty;

            // Looks up the row of the current node (parentid) for this client.
            SQLString = string.Format(Commons.PPSql.GetCompareSubEquipmentSearch_Access, parentid, clientIP);


            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            int ParentId = 0;
            int id = 0;
            string[] strs = null;
            bool hasChildren = false;
            string ModeIds = string.Empty;
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                // Only the first returned row is used; if there is none, the node is treated as
                // having no children.
                if (dr.Read())
                {
                    // PID for every child comes from this column of the current node's row, not
                    // from parentid itself.
                    ParentId = Convert.ToInt32(dr[Commons.PPSql.ElecrityParentId].ToString());
                    ModeIds = dr[Commons.PPSql.ElecrityModeIds].ToString();
                    // Leading and trailing semicolons are trimmed before splitting, e.g. ";12;15;"
                    // gives "12;15" and then 12 and 15; int.Parse needs every entry to be numeric.
                    ModeIds = ModeIds.Trim(';');
                    if (ModeIds != string.Empty)
                    {
                        strs = ModeIds.Split(';');
                        hasChildren = true;
                    }
                }
            }

            if (!hasChildren)
                return;

            foreach (string str in strs)
            {
                id = int.Parse(str);
                // Entries are added to the dictionary before recursing, which marks them visited,
                // so a loop back to the root or to an already seen node does not recurse forever.
                if (id == topid || dic.ContainsKey(id))
                    continue;

                model = new PowerCutRelationInfo();
                model.PID = ParentId;
                model.ID = id;
                dic.Add(id, model);
                // Depth-first, one query per visited node, so the recursion depth equals the depth
                // of the tree.
                GetEquipmentsByFirstPoint(topid, id, ref dic);
            }
        }

        /// <summary>
        /// 获取停电设备信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private PowerCutRelationInfo GetPowerCutEquipment(int id)
        {
            PowerCutRelationInfo model = null;
            // Called once per collected equipment ID, so the analysis makes one query per affected
            // item.
            string SQLString = string.Format(Commons.PPSql.GetComparePowerCutEquipment_Access, id, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                if (dr.Read())
                {
                    model = new PowerCutRelationInfo();
                    model.ID = id;
                    model.ModelId = dr[Commons.PPSql.ModelId].ToString();
                    model.Type = dr[Commons.PPSql.Type].ToString();
                    // Blank or non-numeric lengths become 0 instead of throwing.
                    model.Length = SafeConvertStringToDecimal(dr[Commons.PPSql.Length].ToString());
                    // LoginIP is taken from the stored row, not from clientIP.
                    model.LoginIP = dr["LoginIP"].ToString();
                    model.GUID = dr[Commons.PPSql.GUID].ToString();
                    model.DeviceType = dr[Commons.PPSql.DeviceType].ToString();
                }
            }
            return model;
        }




        /// <summary>
        /// 保存停电设备关系
        /// </summary>
        /// <param name="list">最终追加的关系列表</param>
        private void InsertPowerCutEquipment(List<PowerCutRelationInfo> list)
        {
            // The OPERATOR version writes nothing.
            if (Commons.CurrProjectVersion == (int)EnumProjectVersion.OPERATOR)
                return;
            Database db = DatabaseFactory.CreateDatabase();
            string InsertSql = string.Empty;



            foreach (PowerCutRelationInfo item in list)
            {
                // A new command with named parameters is built for each item; rows are inserted
                // one by one with no transaction.
                InsertSql = Commons.PPSql.AddPowerCutEquipmentNoParamer_Access;
                DbCommand dbcom = db.GetSqlStringCommand(InsertSql);
                db.AddInParameter(dbcom, "ID", DbType.Int32, item.ID);
                db.AddInParameter(dbcom, "PID", DbType.Int32, item.PID);
                db.AddInParameter(dbcom, "ModelId", DbType.String, item.ModelId);
                db.AddInParameter(dbcom, "Type", DbType.String, item.Type);
                db.AddInParameter(dbcom, "Length", DbType.Decimal, item.Length);
                db.AddInParameter(dbcom, "LoginIP", DbType.String, item.LoginIP);
                db.AddInParameter(dbcom, "GUID", DbType.String, item.GUID);
                db.AddInParameter(dbcom, "DeviceType", DbType.String, item.DeviceType);
                db.AddInParameter(dbcom, "BelongTo", DbType.String, item.BelongTo);
                db.ExecuteNonQuery(dbcom);
            }
        }

        /// <summary>
        /// 将数值字符串转为Decimal型
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private decimal SafeConvertStringToDecimal(string text)
        {
            // Any conversion failure returns 0, e.g. "" or "abc" give 0 and "12.5" gives 12.5;
            // Convert.ToDecimal parses with the current culture.
            decimal parsed = 0.0m;
            decimal result = 0.0m;
            try
            {
                parsed = Convert.ToDecimal(text);
                result = parsed;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取整流充电一体化单元数目
        /// </summary>
        /// <returns></returns>
        public List<string> GetHasElectEquipmentIds()
        {
            // Same query as GetHasElectEquipment, but only the ID column is kept, as a string.
            string SQLString = string.Format(Commons.PPSql.GetCompareHasElectEquipment, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            List<string> list = new List<string>();
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                while (dr.Read())
                {
                    list.Add(dr["ID"].ToString());
                }
            }
            return list;

        }

        /// <summary>
        /// 获取整流充电一体化单元数目
        /// </summary>
        /// <returns></returns>
        public List<PowerCutRelationInfo> GetHasElectEquipment()
        {
            string SQLString = string.Format(Commons.PPSql.GetCompareHasElectEquipment, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            List<PowerCutRelationInfo> list = new List<PowerCutRelationInfo>();
            PowerCutRelationInfo model = null;
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                while (dr.Read())
                {
                    model = new PowerCutRelationInfo();
                    model.ID = Convert.ToInt32(dr["ID"]);
                    model.GUID = dr["GUID"].ToString();
                    // Unlike the other readers, these use Convert directly, so a DBNull in ID,
                    // Length or PID throws.
                    model.Length = Convert.ToDecimal(dr["Length"]);
                    model.LoginIP = dr["LoginIP"].ToString();
                    model.ModelId = dr["ModelId"].ToString();
                    model.PID = Convert.ToInt32(dr["PID"]);
                    model.Type = dr["Type"].ToString();
                    model.DeviceType = dr["DeviceType"].ToString();
                    list.Add(model);
                }
            }
            return list;

        }

        /// <summary>
        /// 停电设备保存
        /// </summary>
        public void SavePowerCutEquipment()
        {
            // Each row goes through the insert-or-update below, one at a time.
            List<PowerCutRelationInfo> modelall = GetHasElectEquipment();
            //停电设备
            foreach (PowerCutRelationInfo item in modelall)
            {

                // This template is not run directly; it is formatted into either the insert or the
                // update template.
                InsertRectifierChargerDataPowerCutEquipment(item, Commons.PPSql.InsertRectifierChargerPowerCutInfo_Access);
            }
        }

        /// <summary>
        /// 整流充电一体化单元/直流屏
        /// </summary>
        /// <param name="model"></param>
        /// <param name="sql"></param>
        private void InsertRectifierChargerDataPowerCutEquipment(PowerCutRelationInfo model, string sql)
        {
            if (Commons.CurrProjectVersion == (int)EnumProjectVersion.OPERATOR)
                return;
            // The count check and the write are separate commands; a count of 0 or less leads to
            // an insert, a higher count to an update filtered by clientIP and the item ID.
            string SQLString = string.Format(Commons.PPSql.GetCompareRectifierChargerCount_Access, clientIP, model.ID);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            int count = Convert.ToInt32(db.ExecuteScalar(dbc));
            string SqlStatement = string.Empty;
            if (count <= 0)
            {
                SqlStatement = string.Format(Commons.PPSql.InsertRectifierChargerDataPowerCutInfo_Access, sql);
            }
            else
            {
                SqlStatement = string.Format(Commons.PPSql.UpdateRectifierChargerDataPowerCutInfo_Access,
                    sql, clientIP, model.ID);
            }
            DbCommand dbs = db.GetSqlStringCommand(SqlStatement);
            db.AddInParameter(dbs, "ID", DbType.Int32, model.ID);
            db.AddInParameter(dbs, "GUID", DbType.String, model.GUID);
            db.AddInParameter(dbs, "DeviceType", DbType.String, model.DeviceType);
            db.AddInParameter(dbs, "ModelId", DbType.String, model.ModelId);
            db.AddInParameter(dbs, "Length", DbType.Decimal, model.Length);
            // The stored LoginIP is this instance's clientIP, not the LoginIP read from the row.
            db.AddInParameter(dbs, "LoginIP", DbType.String, clientIP);
            db.ExecuteNonQuery(dbs);


        }


        /// <summary>
        /// 变电站停电设备查询
        /// </summary>
        /// <returns></returns>
        public List<EquipmentStaticInfo> GetPowerCutAffectEquipment()
        {
            // Count comes from the Num column and Length goes through the safe conversion, so a
            // bad length becomes 0.
            string SQLString = string.Format(Commons.PPSql.GetCompareConnectionSqlString, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            List<EquipmentStaticInfo> list = new List<EquipmentStaticInfo>();
            EquipmentStaticInfo model = null;
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                while (dr.Read())
                {
                    model = new EquipmentStaticInfo();
                    model.DeviceType = dr[Commons.PPSql.DeviceType].ToString();
                    model.ModelId = dr[Commons.PPSql.ModelId].ToString();
                    model.GUID = dr[Commons.PPSql.GUID].ToString();
                    model.Count = Convert.ToInt32(dr[Commons.PPSql.Num]);
                    model.Length = SafeConvertStringToDecimal(dr[Commons.PPSql.Length].ToString());
                    list.Add(model);
                }
            }
            return list;
        }
        /// <summary>
        /// 获取停电设备ID列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetPowerCutAffectEquipmentIDs()
        {
            // Same query as GetPowerCutAffectEquipment, but only IDs are kept.
            string SQLString = string.Format(Commons.PPSql.GetCompareConnectionSqlString, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(SQLString);
            List<string> list = new List<string>();
            string id = string.Empty;
            using (IDataReader dr = db.ExecuteReader(dbc))
            {
                while (dr.Read())
                {
                    id = dr["ID"].ToString();
                    // A DBNull ID gives an empty string through ToString, so such rows are
                    // skipped.
                    if (!string.IsNullOrEmpty(id))
                    {
                        list.Add(id);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 清除停电分析结果数据
        /// </summary>
        public void ClearPowerCutPlanData()
        {
            string sql = string.Empty;
            // The delete template is formatted with clientIP, and the statement runs as a single
            // command.
            sql = string.Format(Commons.PPSql.DeleteCompareConnectionSqlString_Access, clientIP);
            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbc = db.GetSqlStringCommand(sql);
            db.ExecuteNonQuery(dbc);

        }
    }
}
