/*
 * Exports a DataTable to a one-sheet .xls file and reports failure through the return value and a
 * message instead of an exception.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace MELNEMEX.Framework.ControlUtil
{
    /// <summary>
    /// Excel导出(.xls, 用NPOI的HSSF写出)
    /// </summary>
    public static class AsposeExcelTools
    {
        /// <summary>
        /// 把DataTable导出到Excel文件: 第一行为列标题, 其后每行对应一条数据
        /// </summary>
        /// <param name="datatable">要导出的数据</param>
        /// <param name="filepath">Excel文件路径(.xls)</param>
        /// <param name="error">导出失败时的错误信息</param>
        /// <returns>导出是否成功</returns>
        public static bool DataTableToExcel2(DataTable datatable, string filepath, out string error)
        {
            error = "";
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");

                // Row 0 holds the column captions, which default to the column names when none
                // were set; data row r goes to sheet row r + 1.
                IRow header = sheet.CreateRow(0);
                for (int i = 0; i < datatable.Columns.Count; i++)
                {
                    header.CreateCell(i).SetCellValue(datatable.Columns[i].Caption);
                }

                for (int r = 0; r < datatable.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int i = 0; i < datatable.Columns.Count; i++)
                    {
                        object value = datatable.Rows[r][i];
                        ICell cell = row.CreateCell(i);
                        // Only these numeric types become number cells, converted to double.
                        // Everything else, including dates and booleans, is written as text, and
                        // DBNull becomes an empty string.
                        if (value is int || value is long || value is short || value is decimal || value is double || value is float)
                        {
                            cell.SetCellValue(Convert.ToDouble(value));
                        }
                        else
                        {
                            cell.SetCellValue(Convert.ToString(value));
                        }
                    }
                }

                // FileMode.Create overwrites an existing file, and the stream is closed before
                // success is reported.
                using (FileStream stream = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(stream);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a null table or a file that cannot be opened, ends up here;
                // the message is prefixed with the method name and false is returned.
                error = "DataTableToExcel2: " + ex.Message;
                return false;
            }
        }
    }
}
