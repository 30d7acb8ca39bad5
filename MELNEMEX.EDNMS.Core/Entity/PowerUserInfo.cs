namespace MELNEMEX.EDNMS.Entity
{
    public class PowerUserInfo
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 当前姓名
        /// </summary>
        public string CurrentName { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 住址
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// 座机
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Every property starts as an empty string, never null. A caller can still assign null
        /// afterwards, so consumers should not assume non-null past construction.
        /// </summary>
        public PowerUserInfo()
        {
            UserID = string.Empty;
            Name = string.Empty;
            CurrentName = string.Empty;
            Type = string.Empty;
            Address = string.Empty;
            Telephone = string.Empty;
            Mobile = string.Empty;
            Fax = string.Empty;
            Note = string.Empty;
            Email = string.Empty;
        }
    }
}
