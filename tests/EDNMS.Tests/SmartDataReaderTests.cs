/*
 * Checks how SmartDataReader reads named columns from one in-memory row. It checks the defaults
 * that null columns give, and the values a filled row gives through each typed getter, including
 * the getters that convert a decimal column. It also checks that an unknown column name throws.
 */
using System;
using System.Data;
using MELNEMEX.EDNMS.DAL;
using Xunit;

namespace EDNMS.Tests
{
    public class SmartDataReaderTests
    {
        /// <summary>
        /// Builds a one-row table of seven typed columns in the order I, D, S, B, T, G, X, wraps
        /// the table's reader and moves to that row, so each test reads columns by name without
        /// calling Read. The row array must follow that column order.
        /// </summary>
        private static SmartDataReader ReaderOf(object[] row)
        {
            DataTable table = new DataTable();
            table.Columns.Add("I", typeof(int));
            table.Columns.Add("D", typeof(decimal));
            table.Columns.Add("S", typeof(string));
            table.Columns.Add("B", typeof(bool));
            table.Columns.Add("T", typeof(DateTime));
            table.Columns.Add("G", typeof(string));
            table.Columns.Add("X", typeof(byte[]));
            table.Rows.Add(row);
            SmartDataReader reader = new SmartDataReader(table.CreateDataReader());
            Assert.True(reader.Read());
            return reader;
        }

        [Fact]
        public void NullColumnsGiveTheDefaults()
        {
            SmartDataReader reader = ReaderOf(new object[] { DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value });
            Assert.Equal(0, reader.GetInt32("I"));
            Assert.Equal(0m, reader.GetDecimal("D"));
            Assert.Equal("", reader.GetString("S"));
            Assert.False(reader.GetBoolean("B"));
            // A null date column yields the fixed fallback built here, not DateTime.MinValue.
            Assert.Equal(new DateTime(2000, 1, 1), reader.GetDateTime("T"));
            Assert.Equal(Guid.Empty, reader.GetGuid("G"));
            // GetBytes gives null for a null column, whether that column holds strings or binary
            // data.
            Assert.Null(reader.GetBytes("S"));
            Assert.Null(reader.GetBytes("X"));
        }

        [Fact]
        public void ValuesAreReadByType()
        {
            Guid id = Guid.NewGuid();
            DateTime when = new DateTime(2015, 6, 23, 8, 30, 0);
            SmartDataReader reader = ReaderOf(new object[] { 42, 3.5m, "10kV", true, when, id.ToString(), new byte[] { 0xD0, 0xCF, 0x11 } });
            Assert.Equal(42, reader.GetInt32("I"));
            Assert.Equal(3.5m, reader.GetDecimal("D"));
            // The decimal column is also read as double and float, so these getters convert and do
            // not require the stored type.
            Assert.Equal(3.5d, reader.GetDouble("D"));
            Assert.Equal(3.5f, reader.GetSingle("D"));
            Assert.Equal("10kV", reader.GetString("S"));
            Assert.True(reader.GetBoolean("B"));
            Assert.Equal(when, reader.GetDateTime("T"));
            // G is a string column holding the Guid's text, and GetGuid parses it back to the same
            // Guid.
            Assert.Equal(id, reader.GetGuid("G"));
            Assert.Equal(new byte[] { 0x31, 0x30, 0x6B, 0x56 }, reader.GetBytes("S"));
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11 }, reader.GetBytes("X"));
            // An unknown column name throws ArgumentException instead of falling back to a
            // default.
            Assert.Throws<ArgumentException>(() => reader.GetString("Missing"));
        }
    }
}
