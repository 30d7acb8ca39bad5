namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// string的扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 去掉首尾空白后转为decimal, 不是数值时为0
        /// </summary>
        /// <param name="text">文本</param>
        public static decimal TrimToDecimal(this string text)
        {
            decimal value;
            // Null, blank or non-numeric text gives 0, and " 12.5 " gives 12.5.
            return decimal.TryParse((text ?? string.Empty).Trim(), out value) ? value : 0m;
        }
    }
}
