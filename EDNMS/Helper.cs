/*
 * Static helpers for a Windows Forms UI that works with Visio. They read a named cell from a
 * particular page, copy ListView or DataGridView contents into string-typed DataTables returned as
 * DataViews, measure TreeNode depth, and run regex checks on strings. The methods share no state
 * and can be called in any order. Only IsValidEmail needs an instance.
 */
using System;
using System.Data;
using VisioLibrary;
using Microsoft.Office.Interop.Visio;
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI.Properties;

namespace MELNEMEX.EDNMS.UI
{
    public class Helper
    {
        /// <summary>
        /// Imports the ANSI SendMessage entry point from user32, with the window handle and both
        /// message parameters passed as 32-bit ints.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(int windowHandle,uint message,int wparam,int lparam);
    
        /// <summary>
        /// 获取结点树示阶层数
        /// </summary>
        /// <param name="n">当前结点</param>
        /// <returns></returns>
        public static byte GetNodeLevel(TreeNode n)
        {
            // Counting starts at 1, so a root node gives 1 and the grandchild of a root gives 3.
            byte level = 1;
            while (n.Parent != null)
            {
                level++;
                n = n.Parent;
            }            
            return level;
        }

        /// <summary>
        /// 获取VISIO的版本
        /// </summary>
        /// <param name="visDocument"></param>
        /// <returns></returns>
        public static string GetVisioType(Document visDocument)
        {
            string txtReturn;

            // The page title and both cell names come from resource strings; if the page or the
            // cell is missing, an empty string is returned instead of an error.
            Microsoft.Office.Interop.Visio.Page page = VisioLibrary.VisioUtility.GetPage(visDocument, Resources.PageTitle);
            if (page == null)
            {
                txtReturn = String.Empty;
            }
            else
            {
                bool IsOpen = (page.PageSheet.get_CellExists(Resources.StrKeoOpen, (short)VisExistsFlags.visExistsAnywhere) != 0);
                if (IsOpen)
                {
                    Microsoft.Office.Interop.Visio.Cell cell = page.PageSheet.get_Cells(Resources.StrKeyVersion);
                    // visNoCast asks for the cell result as text without casting it to another
                    // unit.
                    txtReturn = cell.get_ResultStr((int)Microsoft.Office.Interop.Visio.VisUnitCodes.visNoCast);
                }
                else
                    txtReturn = string.Empty;
            }
            return txtReturn;
        }

        /// <summary>
        /// 从ListView中获取数据视图
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        public static DataView GetDataViewByListView(ListView listView)
        {
            DataTable tb = new DataTable();
            DataColumn col;
            foreach (ColumnHeader collumn in listView.Columns)
            {
                col = new DataColumn();
                // Every column is typed as string and named after its header text, so two headers
                // with the same text make Columns.Add throw.
                col.DataType = Type.GetType("System.String");
                col.Caption = collumn.Text;
                col.ColumnName = collumn.Text;
                tb.Columns.Add(col);
            }
            foreach (ListViewItem item in listView.Items)
            {
                DataRow row = tb.NewRow();
                // Sub-items are copied by position, and index 0 is the item's own text, so an item
                // with more sub-items than there are columns fails on row[i].
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    row[i] = item.SubItems[i].Text;
                }
                tb.Rows.Add(row);
            }
            return tb.DefaultView;
        }


        /// <summary>
        /// 可以根据dataGridView中的绑定列数据信息返回一个DataView
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public static DataView GetDataViewByGridView(DataGridView gridView)
        {
            DataTable tb = new DataTable();
            DataColumn col;

            foreach (DataGridViewColumn collumn in gridView.Columns)
            {
                col = new DataColumn();
                col.DataType = Type.GetType("System.String");
                col.Caption = collumn.HeaderText;
                col.ColumnName = collumn.HeaderText;
                tb.Columns.Add(col);
            }
            // Rows also holds the grid's new-row placeholder when the grid allows adding rows, so
            // that row is copied too.
            foreach (DataGridViewRow row in gridView.Rows)
            {

                DataRow dr = tb.NewRow();
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    // Cells are read by column index, in the same order used to build the table's
                    // columns.
                    dr[i] = row.Cells[i].Value;
                }

                tb.Rows.Add(dr);
            }
            DataView dv = tb.DefaultView;

            return dv; 
        }

        /// <summary>
        /// 字符串是否以数字开头
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsNumbericStart(string input)
        {
            string one = "0123456789";
            bool IsNumber;            
            // Only the first character is tested, against ASCII digits; an empty string gives
            // false, and a null one throws at input.Length.
            if (input.Length > 0 && one.IndexOf(input.Substring(0, 1)) > -1)
            {

                IsNumber = true;
            }
            else
            {
                IsNumber = false;
            }
            return IsNumber;
        }

        /// <summary>   
        /// 判断一个字符串是否为合法数字
        /// </summary>   
        /// <param name="value">指定的字符串</param>   
        /// <returns>判断结果</returns>   
        public static bool IsNumeric(string value)
        {
            // The whole pattern is optional, so an empty string matches; "+3.", ".5" and "-2.75"
            // match while "." and "1e5" do not.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^([+-]?(\d+[.]?\d*|[.]\d+))?$");
        }

        /// <summary>
        /// 是否时int类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsInt(string value)
        {
            // Allows an optional minus and digits only, so "+5" fails, and digit strings too large
            // for an int still match.
            return System.Text.RegularExpressions.Regex.IsMatch(value, @"^-?\d+$");

        }

        /// <summary>
        /// 邮箱地址简单的验证
        /// </summary>
        /// <param name="strEmail"></param>
        public bool IsValidEmail(string strEmail)
        {
            // Whitespace around the address is allowed, and the last domain part must be 2 to 5
            // word characters after at least one dotted part.
            return System.Text.RegularExpressions.Regex.IsMatch(strEmail,@"^\s*([A-Za-z0-9_-]+(\.\w+)*@(\w+\.)+\w{2,5})\s*$");
        }
    }
}
