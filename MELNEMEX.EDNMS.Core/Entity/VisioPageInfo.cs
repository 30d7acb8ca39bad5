/*
 * Describes the Visio drawing behind an uploaded diagram as plain get/set properties: page count,
 * direction, tie-line marker and name, gateway name and voltage level. None of the fields has an
 * initializer, so the parameterless constructor is what sets every string to empty and the page
 * count to zero. No setter validates its input, so a negative page count or a null string is
 * stored as given.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 下线图上传依据，记录对应Visio的性质
    /// </summary>
    public class VisioPageInfo
    {
        /// <summary>
        /// Visio图总页数
        /// </summary>
        private int _totalPages;
        public int TotalPages
        {
            get { return _totalPages; }
            set { _totalPages = value; }
        }

        /// <summary>
        /// 方向（东/西、南/北）
        /// </summary>
        private string _direction;
        public string Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        /// <summary>
        /// 所属联络线（指向标）
        /// </summary>
        private string _isLLX;
        /// <summary>
        /// IsLLX is a string, not a bool, so callers set and compare whatever marker text they use.
        /// </summary>
        public string IsLLX
        {
            get { return _isLLX; }
            set { _isLLX = value; }
        }

        /// <summary>
        /// 联络线名称
        /// </summary>
        private string _LLXName;
        public string LLXName
        {
            get { return _LLXName; }
            set { _LLXName = value; }
        }

        /// <summary>
        /// 网关名称
        /// </summary>
        private string _GXDWName;
        public string GXDWName
        {
            get { return _GXDWName; }
            set { _GXDWName = value; }
        }

        /// <summary>
        /// 图纸所属的电压等级
        /// </summary>
        private string _DrawingVoltageType;
        public string DrawingVoltageType
        {
            get { return _DrawingVoltageType; }
            set { _DrawingVoltageType = value; }
        }

        public VisioPageInfo()
        {
            // Reading any string property before assignment therefore yields "" rather than null.
            this._totalPages = 0;
            this._direction = string.Empty;
            this._isLLX = string.Empty;   
            this._LLXName = string.Empty;
            this._GXDWName = string.Empty;
            this._DrawingVoltageType = string.Empty;
        }

    }
}
