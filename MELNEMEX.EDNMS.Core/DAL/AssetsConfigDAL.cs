/*
 * Stores the SUM configuration as rows of T_SUM_CONFIG in the default Enterprise Library database.
 * Writing sends one batched command that deletes every row and inserts one row per list item, each
 * bound as a parameter. Reading returns the MEMBER column of all rows.
 */
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace MELNEMEX.EDNMS.DAL
{
    public class AssetsConfigDAL
    {
        /// <summary>
        /// 修改SUM配置
        /// </summary>
        /// <param name="configList"></param>
        /// <returns></returns>
        public bool ChangeSumConfig(List<string> configList)
        {
            string sql = "DELETE FROM T_SUM_CONFIG WHERE 1=1 ";
            int index = 0;
            foreach (string item in configList)
            {
                // With two items the batch is the DELETE followed by INSERTs using @Member0 and
                // @Member1, with PARENT fixed to '1'. An empty list leaves only the DELETE, which
                // clears the table.
                sql += string.Format(@"; INSERT INTO T_SUM_CONFIG (MEMBER,PARENT) VALUES (@Member{0},'1')", index);
                index++;
            }

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCmd = db.GetSqlStringCommand(sql);
            // The counter restarts so the parameter names match the placeholders built above.
            index = 0;
            foreach (string item in configList)
            {
                db.AddInParameter(dbCmd, "@Member" + index, DbType.String, item);
                index++;
            }
            db.ExecuteNonQuery(dbCmd);

            return true;

        }

        /// <summary>
        /// 获取SUM聚合表节点
        /// </summary>
        /// <returns></returns>
        public List<string> GetSumConfig()
        {
            string sql = "select MEMBER from T_SUM_CONFIG";

            Database db = DatabaseFactory.CreateDatabase();
            DbCommand dbCmd = db.GetSqlStringCommand(sql);
            List<string> result = new List<string>();
            using (IDataReader idr = db.ExecuteReader(dbCmd))
            {
                while (idr.Read())
                {
                    result.Add(idr["MEMBER"].ToString());
                }
            }
            return result;
        }
    }
}
