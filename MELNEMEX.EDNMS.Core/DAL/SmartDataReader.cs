/*
 * Wraps an IDataReader so that column values are read by name and a database NULL becomes a fixed
 * default instead of DBNull. The defaults are zero for numbers, false, an empty string, null
 * bytes, Guid.Empty, or midnight on 2000-01-01 for dates. Each getter first resolves the column's
 * ordinal to test for NULL, then reads the value through the name indexer and converts it. Float,
 * double, decimal and single values go through their text and a Parse call, while Int16, bool and
 * DateTime are unboxed directly and need the column's exact type. Read advances the wrapped reader
 * and must return true before any getter is used for a row.
 */
using System;
using System.Data;
using System.Text;

namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 智能Reader类
    /// </summary>
    public sealed class SmartDataReader
    {
        /// <summary>
        /// 默认时间
        /// </summary>
        private DateTime defaultTime;
        /// <summary>
        /// 适配器
        /// </summary>
        private IDataReader internalDataReader;
        /// <summary>
        /// SmartDataReader构造函数
        /// </summary>
        /// <param name="reader">IDataReader</param>
        public SmartDataReader(IDataReader reader)
        {
            this.internalDataReader = reader;
            // Parsed from text, giving midnight on 2000-01-01 with DateTimeKind.Unspecified; a
            // stored date equal to this cannot be told apart from NULL.
            this.defaultTime = Convert.ToDateTime("2000-01-01");
        }

        /// <summary>
        /// 获得Int32类型
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public int GetInt32(string column)
        {
            // The ordinal is used only for the NULL test; the value itself is read again through
            // the name indexer.
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Convert.ToInt32 accepts other numeric types and numeric strings and rounds fractions
            // to the nearest even number, so 3.6 gives 4 and 2.5 gives 2.
            int result = this.internalDataReader.IsDBNull(columnIndex) ? 0 : Convert.ToInt32(this.internalDataReader[column]);
            return result;
        }

        /// <summary>
        /// 获得Int16类型
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public Int16 GetInt16(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // This is direct unboxing, so the stored value must be exactly Int16; a boxed Int32
            // throws InvalidCastException.
            Int16 result = this.internalDataReader.IsDBNull(columnIndex) ? (Int16)0 : (Int16)this.internalDataReader[column];
            return result;
        }

        /// <summary>
        /// 获得单精度
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public float GetFloat(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Converts through the value's text using the current culture, so a stored 1.5 becomes
            // "1.5" and parses back; text that is not a number throws FormatException.
            float result = this.internalDataReader.IsDBNull(columnIndex) ? 0f : float.Parse(this.internalDataReader[column].ToString());
            return result;
        }

        /// <summary>
        /// 获得双精度
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public double GetDouble(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Uses the same text round trip as GetFloat, at double precision.
            double result = this.internalDataReader.IsDBNull(columnIndex) ? 0d : double.Parse(this.internalDataReader[column].ToString());
            return result;
        }

        /// <summary>
        /// 获得小数
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public decimal GetDecimal(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Parsing the text as decimal keeps the digits written there; for example, a stored
            // 12.30 decimal gives "12.30" and parses back with the same scale.
            decimal result = this.internalDataReader.IsDBNull(columnIndex) ? 0 : decimal.Parse(this.internalDataReader[column].ToString());
            return result;
        }


        /// <summary>
        /// 获得单精度
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public Single GetSingle(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Single is the same type as float, so this behaves exactly like GetFloat.
            Single result = this.internalDataReader.IsDBNull(columnIndex) ? 0f : float.Parse(this.internalDataReader[column].ToString());
            return result;
        }

        /// <summary>
        /// 获取布尔值
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public bool GetBoolean(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // Unboxing requires a stored bool; an integer 1 or 0 throws InvalidCastException
            // rather than mapping to true or false.
            bool result = this.internalDataReader.IsDBNull(columnIndex) ? false : (bool)this.internalDataReader[column];
            return result;
        }

        /// <summary>
        /// 获得字符串类型
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public string GetString(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // NULL becomes an empty string, so callers cannot tell NULL from a stored empty value.
            string result = this.internalDataReader.IsDBNull(columnIndex) ? "" : this.internalDataReader[column].ToString();
            return result;
        }

        /// <summary>
        /// 获得字节数com组数据
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public byte[] GetBytes(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            object result = this.internalDataReader.IsDBNull(columnIndex) ? null : this.internalDataReader[column];
            if (result == null)
            {
                return null;
            }
            // Binary values are returned as stored; any other value becomes the UTF-8 bytes of its
            // text, so a string AB yields two bytes.
            return result as byte[] ?? System.Text.Encoding.UTF8.GetBytes(result.ToString());
        }

        /// <summary>
        /// 获得guid
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public Guid GetGuid(string column)
        {
            string valueString;
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // NULL leaves valueString null, so Guid.Empty is returned; a stored Guid's text parses
            // back to the same value, and text that is not a GUID throws FormatException.
            valueString = this.internalDataReader.IsDBNull(columnIndex) ? null : this.internalDataReader[column].ToString();
            Guid guidValue = Guid.Empty;
            if (null != valueString)
            {
                guidValue = new Guid(valueString);
            }
            return guidValue;
        }

        /// <summary>
        /// 时间
        /// </summary>
        /// <param name="column">字段名</param>
        /// <returns>结果</returns>
        public DateTime GetDateTime(string column)
        {
            int columnIndex = this.internalDataReader.GetOrdinal(column);
            // This is direct unboxing, so the column must hold a DateTime; a date stored as a
            // string throws InvalidCastException.
            DateTime result = this.internalDataReader.IsDBNull(columnIndex) ? this.defaultTime : (DateTime)this.internalDataReader[column];
            return result;
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        public bool Read()
        {
            // Moves the wrapped reader to the next row and returns false when there are none; each
            // getter reads from the row this last moved to.
            return this.internalDataReader.Read();
        }
    }
}
