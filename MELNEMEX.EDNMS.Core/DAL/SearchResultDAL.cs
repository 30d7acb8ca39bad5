/*
 * Stores per-client search result rows in T_SearchResult and reads them back as totals, with every
 * query scoped by a LoginIP string. Each public method creates a database through
 * DatabaseFactory.CreateDatabase, builds a parameterized SQL text command and runs it, so no state
 * is kept between calls. Both summary readers pass each grouped row to CreateEntityByReader, which
 * maps it by column name into a SearchResultInfo. Callers can clear a client's rows with
 * ClearSearchResult, add rows with AddSearchResult, then read the totals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;
using System.Data;


namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 搜索结果表数据访问类
    /// </summary>
    public class SearchResultDAL
    {
       /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private SearchResultInfo CreateEntityByReader(IDataReader reader)
        {
            SearchResultInfo entity = null;

            //赋值代码
            SmartDataReader smartreader = new SmartDataReader(reader);
            
            {
                entity = new SearchResultInfo();
                entity.DeviceType = smartreader.GetString("DeviceType");
            
                entity.Specification = smartreader.GetString("Specification");
            
                entity.Amount = smartreader.GetInt32("Amount");
            
                entity.Length = smartreader.GetSingle("Length");
            
                entity.Capacity = smartreader.GetSingle("Capacity");
            
                entity.LoginIP = smartreader.GetString("LoginIP");
            }

            return entity;
        }

        /// <summary>
        /// 设置命令参数
        /// </summary>
        private void SetParameters(Database dbEDNMS, DbCommand dbCommand, SearchResultInfo entity)
        {
            // These parameter names match the @ placeholders in the insert text in
            // AddSearchResult; adding a column there needs a matching parameter here.
            dbEDNMS.AddInParameter(dbCommand, "DeviceType", DbType.String, entity.DeviceType);
            dbEDNMS.AddInParameter(dbCommand, "Specification", DbType.String, entity.Specification);
            dbEDNMS.AddInParameter(dbCommand, "Amount", DbType.Int32, entity.Amount);
            dbEDNMS.AddInParameter(dbCommand, "Length", DbType.Single, entity.Length);
            dbEDNMS.AddInParameter(dbCommand, "Capacity", DbType.Single, entity.Capacity);
            dbEDNMS.AddInParameter(dbCommand, "LoginIP", DbType.String, entity.LoginIP);
        }

        /// <summary>
        /// 新增一条数据
        /// </summary>
        public bool AddSearchResult(SearchResultInfo entity)
        {
            string cmdtext = null;
            Database dbEDNMS = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = null;

            cmdtext = @"insert into T_SearchResult(DeviceType,Specification,Amount,Length,Capacity,LoginIP)" +
                "values(@DeviceType,@Specification,@Amount,@Length,@Capacity,@LoginIP)";
            dbCommand = dbEDNMS.GetSqlStringCommand(cmdtext);

            SetParameters(dbEDNMS, dbCommand, entity);

            dbEDNMS.ExecuteNonQuery(dbCommand);

            // True is returned whenever the insert does not throw; the affected row count is not
            // checked.
            return true;
        }

        /// <summary>
        /// 清空搜索结果
        /// </summary>
        public bool ClearSearchResult(string loginIP)
        {
            string cmdtext = null;
            Database dbEDNMS = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = null;

            // Removes every row for this LoginIP; when there are none, the delete affects zero
            // rows and the method still returns true.
            cmdtext = "delete from T_SearchResult where LoginIP=@LoginIP";
            dbCommand = dbEDNMS.GetSqlStringCommand(cmdtext);
            dbEDNMS.AddInParameter(dbCommand, "LoginIP", DbType.String, loginIP);

            dbEDNMS.ExecuteNonQuery(dbCommand);

            return true;
        }

        /// <summary>
        /// 获取搜索结果统计信息
        /// </summary>
        public List<SearchResultInfo> GetSearchSummary(string loginIP)
        {
            // Rows with the same DeviceType and Specification are collapsed into one total, for
            // example two rows with Amount 2 and 3 and Length 10.5 and 4.5 become one row with
            // Amount 5 and Length 15.
            string cmdText = @"SELECT DeviceType,Specification,SUM(Amount) AS Amount,SUM(Length) AS Length,SUM(Capacity) AS Capacity, LoginIP
FROM T_SearchResult
WHERE LoginIP=@LoginIP
GROUP BY DeviceType,Specification,LoginIP";

            Database dbEDNMS = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dbEDNMS.GetSqlStringCommand(cmdText);
            dbEDNMS.AddInParameter(dbCommand, "LoginIP", DbType.String, loginIP);

            SearchResultInfo entity = null;
            List<SearchResultInfo> list = new List<SearchResultInfo>();
            // The using block disposes the reader once all rows have been read, before the list is
            // returned.
            using (IDataReader reader = dbEDNMS.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    entity = CreateEntityByReader(reader);
                    if (entity != null)
                    {
                        list.Add(entity);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取Visio图纸汇总
        /// </summary>
        public List<SearchResultInfo> GetVisioImageSummary(string loginIP)
        {
            // Joins paint records to T_Paint2 by matching VisioPath to VisioName and totals them
            // per PaintName; PaintName is aliased to DeviceType and an empty Specification is
            // supplied so the same mapper can read these rows.
            string cmdText = @"SELECT p2.PaintName AS DeviceType,'' AS Specification,SUM(p2.Amount) AS Amount,SUM(p2.Length) AS Length,SUM(p2.Capacity) AS Capacity,p.LoginIP
FROM T_PaintInfo p
INNER JOIN T_Paint2 p2 ON p.VisioPath = p2.VisioName
WHERE p.LoginIP = @LoginIP
GROUP BY p2.PaintName,p.LoginIP";

            Database dbEDNMS = DatabaseFactory.CreateDatabase();
            DbCommand dbCommand = dbEDNMS.GetSqlStringCommand(cmdText);
            dbEDNMS.AddInParameter(dbCommand, "LoginIP", DbType.String, loginIP);

            SearchResultInfo entity = null;
            List<SearchResultInfo> list = new List<SearchResultInfo>();
            using (IDataReader reader = dbEDNMS.ExecuteReader(dbCommand))
            {
                while (reader.Read())
                {
                    entity = CreateEntityByReader(reader);
                    if (entity != null)
                    {
                        list.Add(entity);
                    }
                }
            }

            return list;
        }
    }
}
