using System;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图元操作菜单的事件参数: Id为菜单命令(如"Market/PowerUser")
    /// </summary>
    public class MarketEventArgs : EventArgs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">菜单命令</param>
        public MarketEventArgs(object id)
        {
            // The id is stored exactly as given, and null is accepted.
            Id = id;
        }

        /// <summary>
        /// 菜单命令
        /// </summary>
        public object Id { get; set; }
    }
}
