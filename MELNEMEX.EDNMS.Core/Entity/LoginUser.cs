/*
 * Carries the login name, user name, IP and sign-in time of a logged-in user as plain get/set
 * properties over private fields, with no checks or conversions on any value.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 系统登录者
    /// 系统共用实体，请不要更改
    /// </summary>
    public class LoginUser
    {
        /// <summary>
        /// 登录用户名
        /// </summary>
        private string _LoginName;
        public string LoginName
        {
            // Any string, including null, is stored as given, and the string properties read null
            // until assigned.
            set { this._LoginName = value; }
            get { return this._LoginName; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        private string _UserName;
        public string UserName
        {
            set { this._UserName = value; }
            get { return this._UserName; }
        }
        
        /// <summary>
        /// 登录IP
        /// </summary>
        private string _LoginIP;
        public string LoginIP
        {
            set { this._LoginIP = value; }
            get { return this._LoginIP; }
        }

        /// <summary>
        /// 登录时间
        /// </summary>
        private DateTime _LoginTime;
        /// <summary>
        /// As a DateTime value type this reads DateTime.MinValue, not null, until a time is
        /// assigned.
        /// </summary>
        public DateTime LoginTime
        {
            set { this._LoginTime = value; }
            get { return this._LoginTime; }
        }
    }
}
