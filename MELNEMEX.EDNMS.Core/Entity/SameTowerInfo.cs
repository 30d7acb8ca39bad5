/*
 * Maps a Visio identifier to a power-chain display name, a replacement tower name and a shape
 * GUID, as four string properties that start as empty strings.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 单线图中电力链的Visio和名称的对应表
    /// </summary>
    public class SameTowerInfo
    {
        /// <summary>
        /// visio文件路径
        /// </summary>
        private string _VisioID = "";
        /// <summary>
        /// VisioID and VisioName are virtual, so subclasses can override them; TowerName and
        /// ShapeGUID are not.
        /// </summary>
        public virtual string VisioID
        {
            get { return _VisioID; }
            set { _VisioID = value; }
        }

        /// <summary>
        /// 真实的电力链显示名称
        /// </summary>
        private string _VisioName = "";
        public virtual string VisioName
        {
            get { return _VisioName; }
            set { _VisioName = value; }
        }

        /// <summary>
        /// The field starts as "", so reads return empty rather than null unless a caller assigns
        /// null.
        /// </summary>
        private string _TowerName = "";
        /// <summary>
        /// 技术上导致单线图和站接线图匹配下线图所需要进行的名称替换
        /// </summary>
        public string TowerName
        {
            get { return _TowerName; }
            set { _TowerName = value; }
        }

        private string _ShapeGUID = "";
        /// <summary>
        /// 在单线图中，要做退役电力链标示的电力链图元的唯一表示
        /// </summary>
        public string ShapeGUID
        {
            get { return _ShapeGUID; }
            set { _ShapeGUID = value; }
        }
    }
}
