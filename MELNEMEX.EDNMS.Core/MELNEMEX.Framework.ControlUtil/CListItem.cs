/*
 * Pairs a display text with a value for list controls. ToString returns the text, which is what
 * ListBox and ComboBox show, while Value carries the code.
 */
namespace MELNEMEX.Framework.ControlUtil
{
    /// <summary>
    /// 列表项: 显示文本和对应的值(用于ListBox、ComboBox)
    /// </summary>
    public class CListItem
    {
        private string text;
        private string value;

        public CListItem(string text, string value)
        {
            this.text = text;
            this.value = value;
        }

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get { return value; }
        }

        public override string ToString()
        {
            return text;
        }
    }
}
