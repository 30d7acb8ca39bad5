/*
 * Carries the settings of one Visio shape property row as plain get/set properties with no
 * validation or logic. The property type is kept in three forms, the PropType enum and separate
 * integer and string forms, and no setter updates the others. String fields are not initialized,
 * so they read as null until set, while PropRowID starts at 0 and InVisible at false.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 对应显示VISIO形状属性的信息类
    /// </summary>
    public class StencilPropertyInfo
    {
        /// <summary>
        /// 获得值为属性行ID
        /// </summary>
        private int _propRowID;

        /// <summary>
        /// 获得值为属性名称
        /// </summary>
        private string _name;

        /// <summary>
        /// 属性类型
        /// </summary>
        private PropType _propType;

        /// <summary>
        /// 属性类型对应的数字类型
        /// </summary>
        private int _propTypeDBInteger;

        /// <summary>
        /// 属性类型对应的文本串
        /// </summary>
        private string _propTypeDBString;

        /// <summary>
        /// 【格式】指定应用程序应如何经历由属性类型强加的对属性值的施行规则。可包括格式或语言符号。此单元为表达式单元。
        /// </summary>
        private string _format;

        /// <summary>
        /// 获得值为属性的值
        /// </summary>
        private string _value;

        /// <summary>
        /// 【排序键】指定定义用户定义单元排序信息的字符串。此单元为表达式单元。
        /// </summary>
        private string _sortKey;

        /// <summary>
        /// 【外部字段名】指定形状数据行的提示字符串。
        /// </summary>
        private string _prompt;

        /// <summary>
        /// 获得值指示属性是否属性对用户可见
        /// </summary>
        private bool _inVisible;

        /// <summary>
        /// 獲取或設置設備名稱
        /// </summary>
        private string _deviceName;

        public int PropRowID
        {
            get { return _propRowID; }
            set { _propRowID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Setting this does not change PropTypeDBInteger or PropTypeDBString, so a caller that
        /// changes one form has to set the matching forms itself to keep them consistent.
        /// </summary>
        public PropType PropType
        {
            get
            {
                return this._propType;
            }
            set
            {
                this._propType = value;
            }
        }

        public int PropTypeDBInteger
        {
            get { return _propTypeDBInteger; }
            set { _propTypeDBInteger = value; }
        }

        public string PropTypeDBString
        {
            get { return _propTypeDBString; }
            set { _propTypeDBString = value; }
        }

        /// <summary>
        /// Holds the format text as given; nothing here evaluates it or checks it against PropType.
        /// </summary>
        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        /// <summary>
        /// Value is stored as a string whatever PropType says, so readers must convert it
        /// themselves.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string SortKey
        {
            get { return _sortKey; }
            set { _sortKey = value; }
        }

        public string Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }

        /// <summary>
        /// A plain flag with no link to the other properties; it starts false until set.
        /// </summary>
        public bool InVisible
        {
            get { return _inVisible; }
            set { _inVisible = value; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public StencilPropertyInfo()
        {
        }
    }
}
