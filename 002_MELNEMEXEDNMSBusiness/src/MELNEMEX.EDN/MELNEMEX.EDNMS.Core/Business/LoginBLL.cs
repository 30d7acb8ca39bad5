using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.VOL;
using MELNEMEX.EDNMS.Entity;
using MELNEMEX.Framework.Commons;

namespace MELNEMEX.EDNMS.Business
{
    public class LoginBLL
    {
        private LoginDAL loginDal;

        /// <summary>
        /// 对象
        /// </summary>
        public LoginBLL()
        {
            loginDal = new LoginDAL();
        }

        /// <summary>
        /// 登录：核对登录名和密码
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="password">密码</param>
        /// <returns>登录者，登录名或密码不对时为null</returns>
        public LoginUser Login(string loginName, string password)
        {
            LoginUser user = loginDal.GetUser(loginName, HashPassword(password));
            if (user != null)
            {
                user.LoginIP = NetworkUtil.GetLocalIP();
            }
            return user;
        }

        /// <summary>
        /// 用户拥有的功能编号
        /// </summary>
        /// <param name="loginName">登录名</param>
        public List<string> GetFunctionIDs(string loginName)
        {
            return loginDal.GetFunctionIDs(loginName);
        }

        /// <summary>
        /// 修改密码：原密码正确时改为新密码
        /// </summary>
        /// <param name="loginName">登录名</param>
        /// <param name="oldPassword">原密码</param>
        /// <param name="newPassword">新密码</param>
        /// <returns>原密码不对时为false</returns>
        public bool ChangePassword(string loginName, string oldPassword, string newPassword)
        {
            return loginDal.UpdatePassword(loginName, HashPassword(oldPassword), HashPassword(newPassword));
        }

        /// <summary>
        /// 密码的散列值(SHA-256，小写十六进制)，库中只存散列值
        /// </summary>
        private static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
