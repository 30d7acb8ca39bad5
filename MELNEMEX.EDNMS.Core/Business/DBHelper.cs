/*
 * Opens connections to the database for callers. CreateTransaction starts a transaction on a new
 * connection from the Enterprise Library default database. The two TestConnection overloads report
 * whether a MySQL connection can be opened, and the parameterless one first reads the connection
 * string named SDEConnection.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using MySqlConnector;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.Business
{
    public class DBHelper
    {
        //创建事务
        public static DbTransaction CreateTransaction()
        {
            Database database = DatabaseFactory.CreateDatabase();
            DbConnection conn;
            conn = database.CreateConnection();
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }
            // The connection is left open and is reachable only through the returned transaction's
            // Connection property, so the caller has to close it after commit or rollback.
            DbTransaction tran = conn.BeginTransaction();
            return tran;
        }
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <returns></returns>
        public static bool TestConnection(string connectionString)
        {
            bool result = false;
            DbConnection conn;
            using (conn = new MySqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (DbException)
                {
                    // Only DbException is treated as an unreachable database; other exception
                    // types from Open propagate to the caller.
                    return false;
                }
                if (conn.State == ConnectionState.Open)
                {
                    result = true;
                }
            }

            return result;
        }
        /// <summary>
        /// 默认数据库的连接是否可用
        /// </summary>
        /// <returns></returns>
        public static bool TestConnection()
        {
            AppConfig config = new AppConfig();
            string connstr = config.GetConnectionString("SDEConnection");
            return TestConnection(connstr);
        }
    }
}
