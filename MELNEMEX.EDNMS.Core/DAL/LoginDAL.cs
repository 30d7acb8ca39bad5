/*
 * Reads and updates system users through parameterised commands on the default Enterprise Library
 * database. Passwords are matched and stored only as the hash strings the caller passes in, so
 * hashing happens before any method here is called.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MELNEMEX.EDNMS.Entity;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 系统用户及其功能权限(T_SYS_USER, T_SYS_USER_FUNCTION)
    /// </summary>
    public class LoginDAL
    {
        /// <summary>
        /// 按登录名和密码散列值查找用户
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="password">密码的散列值</param>
        /// <returns>用户，登录名或密码不对时为null</returns>
        public LoginUser GetUser(string loginName, string password)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Placeholders are built with BuildParameterName, so the SQL text carries the
            // provider's parameter prefix and matches the parameters added below.
            string sql = string.Format("select LoginName, UserName from T_SYS_USER where LoginName={0} and Password={1}",
                db.BuildParameterName("LoginName"), db.BuildParameterName("Password"));

            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "LoginName", DbType.String, loginName);
            db.AddInParameter(dbCommand, "Password", DbType.String, password);
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                // Only the first matching row is read; no row means a wrong name or hash and leads
                // to null.
                if (dr.Read())
                {
                    LoginUser user = new LoginUser();
                    user.LoginName = dr["LoginName"].ToString();
                    user.UserName = dr["UserName"].ToString();
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// 用户已存的密码散列值
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <returns>散列值，无此用户时为null</returns>
        public string GetPassword(string loginName)
        {
            Database db = DatabaseFactory.CreateDatabase();
            string sql = string.Format("select Password from T_SYS_USER where LoginName={0}", db.BuildParameterName("LoginName"));

            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "LoginName", DbType.String, loginName);
            // The as cast yields null when there is no row, when the stored value is null, or when
            // it is not a string.
            return db.ExecuteScalar(dbCommand) as string;
        }

        /// <summary>
        /// 用户拥有的功能编号
        /// </summary>
        /// <param name="loginName">登录名</param>
        public List<string> GetFunctionIDs(string loginName)
        {
            Database db = DatabaseFactory.CreateDatabase();
            string sql = string.Format("select FunctionID from T_SYS_USER_FUNCTION where LoginName={0}", db.BuildParameterName("LoginName"));

            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "LoginName", DbType.String, loginName);
            // A user with no rights gets an empty list, never null.
            List<string> functionIDs = new List<string>();
            using (IDataReader dr = db.ExecuteReader(dbCommand))
            {
                while (dr.Read())
                {
                    functionIDs.Add(dr["FunctionID"].ToString());
                }
            }
            return functionIDs;
        }

        /// <summary>
        /// 修改密码：原密码的散列值相符时改为新密码的散列值
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="oldPassword">原密码的散列值</param>
        /// <param name="newPassword">新密码的散列值</param>
        /// <returns>原密码不对时为false</returns>
        public bool UpdatePassword(string loginName, string oldPassword, string newPassword)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // The old hash is part of the WHERE clause, so the check and the change happen in one
            // statement and a wrong old password updates no row.
            string sql = string.Format("update T_SYS_USER set Password={0} where LoginName={1} and Password={2}",
                db.BuildParameterName("NewPassword"), db.BuildParameterName("LoginName"), db.BuildParameterName("Password"));

            DbCommand dbCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(dbCommand, "NewPassword", DbType.String, newPassword);
            db.AddInParameter(dbCommand, "LoginName", DbType.String, loginName);
            db.AddInParameter(dbCommand, "Password", DbType.String, oldPassword);
            // True when at least one row changed.
            return db.ExecuteNonQuery(dbCommand) > 0;
        }
    }
}
