/*
 * TextBox that rejects any typed character that would leave its text unreadable as a number in the
 * current culture. The check runs on each key press against the text as it would look after the
 * key, and it still allows the partial entries a user passes through while typing a number.
 */
using System.Globalization;

namespace System.Windows.Forms
{
    /// <summary>
    /// 数值输入框: 拒绝使内容不再是数值的按键
    /// </summary>
    public class NumEdit : TextBox
    {
        /// <summary>
        /// 可输入的数值类型
        /// </summary>
        public enum NumEditType
        {
            /// <summary>
            /// 浮点数
            /// </summary>
            Double
        }

        private NumEditType m_InputType = NumEditType.Double;

        /// <summary>
        /// 可输入的数值类型
        /// </summary>
        public NumEditType InputType
        {
            get { return m_InputType; }
            set { m_InputType = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Keys that an earlier handler already marked as handled are left alone. Control
            // characters such as Backspace pass without checking.
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }

            // Builds the would-be text with the typed character replacing the selection. For
            // example, with "12.5" and "2" selected, typing "7" gives "17.5".
            string text = this.Text.Substring(0, this.SelectionStart) + e.KeyChar + this.Text.Substring(this.SelectionStart + this.SelectionLength);
            e.Handled = !IsNumberText(text);
        }

        /// <summary>
        /// 内容是数值或正在输入的数值(只有符号、小数点)
        /// </summary>
        private static bool IsNumberText(string text)
        {
            NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
            if (text == format.NegativeSign || text == format.NumberDecimalSeparator || text == format.NegativeSign + format.NumberDecimalSeparator)
            {
                return true;
            }

            double value;
            // Only a leading sign and a decimal point are allowed, so "1e3", "1,000" and " 5" are
            // rejected.
            return double.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, format, out value);
        }
    }
}
