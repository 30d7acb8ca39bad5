/*
 * Checks logins and changes passwords against hashes stored through LoginDAL. Both paths first
 * fetch the stored hash for the login name, then re-hash the typed password with HashPassword
 * using that stored value, so the DAL compares a hash with a hash. New passwords are hashed with a
 * fresh salt, so a changed password is always kept in the salted PBKDF2 form.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using MELNEMEX.EDNMS.DAL;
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
            // The stored value picks both the algorithm and the salt, so the typed password hashes
            // to the stored string only when it matches.
            LoginUser user = loginDal.GetUser(loginName, HashPassword(password, loginDal.GetPassword(loginName)));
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
            // The old password is hashed in its stored format, but the new one is hashed with
            // null, so a legacy SHA-256 entry becomes "salt:hash" once changed.
            return loginDal.UpdatePassword(loginName, HashPassword(oldPassword, loginDal.GetPassword(loginName)), HashPassword(newPassword, null));
        }

        /// <summary>
        /// 密码的散列值，库中只存散列值：PBKDF2(SHA-256，10000次)，每个密码一个随机盐，存为"盐:散列值"(Base64)；
        /// 与已存的散列值核对时取它的盐。已存的旧散列值(无盐的SHA-256，小写十六进制)仍按旧算法核对
        /// </summary>
        /// <param name="password">密码</param>
        /// <param name="stored">已存的散列值，新密码为null</param>
        private static string HashPassword(string password, string stored)
        {
            // A colon after position 0 marks the salted form. Null means a new password needs a
            // salt, and any other value falls through to legacy SHA-256.
            if (stored == null || stored.IndexOf(':') > 0)
            {
                byte[] salt = new byte[16];
                if (stored == null)
                {
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        rng.GetBytes(salt);
                    }
                }
                else
                {
                    salt = Convert.FromBase64String(stored.Substring(0, stored.IndexOf(':')));
                }
                using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000, HashAlgorithmName.SHA256))
                {
                    // Example: 16 salt bytes become 24 Base64 characters and 32 hash bytes become
                    // 44, so the result is 24 + 1 + 44 = 69 characters.
                    return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
                }
            }
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // Two lowercase hex digits per byte turn the 32-byte digest into the
                    // 64-character legacy form.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
