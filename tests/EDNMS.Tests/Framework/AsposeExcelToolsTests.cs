/*
 * Writes a small DataTable to an .xls file with AsposeExcelTools.DataTableToExcel2 and reads the
 * file back with NPOI's HSSF reader to check the header and each cell. A second test passes a path
 * that can't be written and expects false and a non-empty error text. The temporary file is
 * deleted in the finally block even when an assertion fails.
 */
using System;
using System.Data;
using System.IO;
using MELNEMEX.Framework.ControlUtil;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace EDNMS.Tests
{
    public class AsposeExcelToolsTests
    {
        [Fact]
        public void WritesHeaderAndEveryRowToXls()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Line");
            // The header of the second column is its caption, not its name. The first column has
            // no caption set, so its header is its name.
            table.Columns.Add("Loss", typeof(decimal)).Caption = "线损率";
            table.Rows.Add("10kV 1#", 3.25m);
            table.Rows.Add("10kV 2#", 4.5m);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            try
            {
                string error;
                Assert.True(AsposeExcelTools.DataTableToExcel2(table, file, out error));
                Assert.Equal("", error);

                using (FileStream stream = File.OpenRead(file))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // LastRowNum is zero-based, so 2 means the header row plus two data rows.
                    Assert.Equal(2, sheet.LastRowNum);
                    Assert.Equal("Line", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("线损率", sheet.GetRow(0).GetCell(1).StringCellValue);
                    Assert.Equal("10kV 1#", sheet.GetRow(1).GetCell(0).StringCellValue);
                    // The decimal column is written as a numeric cell, so 3.25m reads back as the
                    // double 3.25.
                    Assert.Equal(3.25, sheet.GetRow(1).GetCell(1).NumericCellValue);
                    Assert.Equal("10kV 2#", sheet.GetRow(2).GetCell(0).StringCellValue);
                    Assert.Equal(4.5, sheet.GetRow(2).GetCell(1).NumericCellValue);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ReportsTheErrorWhenTheFileCannotBeWritten()
        {
            string error;
            // The directory doesn't exist, so the write fails; the failure comes back through the
            // out parameter, not as an exception.
            Assert.False(AsposeExcelTools.DataTableToExcel2(new DataTable(), "/no/such/dir/x.xls", out error));
            Assert.NotEqual("", error);
        }
    }
}
