/*
 * Serializable data holder for one T_SearchResult row, with a private field behind each virtual
 * property and no checks when a value is set.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 搜索结果表(T_SearchResult)实体：一台客户端(LoginIP)搜索到的设备及其数量、长度、容量
    /// </summary>
    [Serializable]
    public class SearchResultInfo
    {
        #region Member Variables

        private string _DeviceType;
        private string _Specification;
        private int _Amount;
        /// <summary>
        /// Length and Capacity are floats. LineLossDAL treats rows with Length &gt; 0 as lines and
        /// rows with Capacity &gt; 0 as transformers, and it sums Length per specification.
        /// </summary>
        private float _Length;
        private float _Capacity;
        /// <summary>
        /// LoginIP ties a row to one client, and LineLossDAL filters on it.
        /// </summary>
        private string _LoginIP;

        #endregion

        #region Constructors
        public SearchResultInfo() { }
        #endregion

        #region Public Properties

        public virtual string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public virtual string Specification
        {
            get { return _Specification; }
            set { _Specification = value; }
        }

        public virtual int Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        public virtual float Length
        {
            get { return _Length; }
            set { _Length = value; }
        }

        public virtual float Capacity
        {
            get { return _Capacity; }
            set { _Capacity = value; }
        }

        public virtual string LoginIP
        {
            get { return _LoginIP; }
            set { _LoginIP = value; }
        }
        #endregion
    }
}
