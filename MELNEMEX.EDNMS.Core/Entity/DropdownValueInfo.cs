namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 字段对应字段值信息
    /// </summary>
    public class DropdownValueInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DropdownValueInfo()
        {
            // All three fields start as empty strings, so a new instance never returns null until
            // a setter assigns one; the setters store values unchecked.
            this.fieldValueId = string.Empty;
            this.fieldId = string.Empty;
            this.fieldValue = string.Empty;
        }

        /// <summary>
        /// 字段值主键标识
        /// </summary>
        private string fieldValueId;
        /// <summary>
        /// 字段值主键标识
        /// </summary>
        public string FieldValueId
        {
            get { return fieldValueId; }
            set { fieldValueId = value; }
        }
        
        /// <summary>
        /// 字段主键标识
        /// </summary>
        private string fieldId;
        /// <summary>
        /// 字段主键标识属性
        /// </summary>
        public string FiledId
        {
            // Code that binds by property name must use FiledId, not the backing field's spelling.
            get { return fieldId; }
            set { fieldId = value; }
        }

        /// <summary>
        /// 检查项值
        /// </summary>
        private string fieldValue;
        /// <summary>
        /// 检查项值属性
        /// </summary>
        public string FieldValue
        {
            get { return fieldValue; }
            set { this.fieldValue = value; }
        }
    }
}
