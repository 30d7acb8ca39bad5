/*
 * Lets callers format possibly null values without a null check; for example, null gives "" and 42
 * gives "42".
 */
namespace MELNEMEX.Framework.Commons
{
    /// <summary>
    /// 常用转换
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 对象转为字符串，null为空串
        /// </summary>
        public static string ObjToStr(object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }
    }
}
