using System.Collections.Generic;
using Microsoft.Office.Interop.Visio;
using MELNEMEX.EDNMS.Entity;
using VisioLibrary;


namespace MELNEMEX.EDNMS.VOL
{
    public partial class VisioImageVOL
    {
        #region 保存图纸
        /// <summary>
        /// 保存图纸前更新各页：标题区、拆分页的页码、制图人姓名，以及图纸名称/编号
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="visioImage">图纸</param>
        /// <param name="visiopageInfo">图纸页面属性</param>
        /// <param name="userName">制图人</param>
        public void SetVisioPages(Document visDocument, VisioImage visioImage, VisioPageInfo visiopageInfo, string userName)
        {
            // SetPageLine switches the active window to the temporary page, so the page the user
            // was on is saved here and restored at the end.
            object activePage = visDocument.Application.ActiveWindow.Page;
            int pageNo = 0;

            foreach (Microsoft.Office.Interop.Visio.Page page in visDocument.Pages)
            {
                // Counts pages 1-based in collection order, e.g. the third page in Pages gets "3".
                pageNo++;
                SetPagePro(page, visioImage.VisioName, visiopageInfo);
                SetPageSigningByIndex(page, userName);
                //拆分页面
                if (visiopageInfo.TotalPages >= 2)
                {
                    // Single-page drawings (TotalPages below 2) keep their title shapes as they
                    // are.
                    SetPageZone(page, pageNo.ToString(), visiopageInfo);
                }
            }
            // Runs after the per-page loop because it changes the active page.
            SetPageLine(visDocument, visioImage);

            if (activePage != null)
            {
                visDocument.Application.ActiveWindow.Page = activePage;
            }
        }

        /// <summary>
        /// 把汇总的设备数量、长度、容量写到各页的图例中
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="searchList">各类设备的汇总</param>
        public void SetShapeAmount(Document visDocument, List<SearchResultInfo> searchList)
        {
            foreach (Microsoft.Office.Interop.Visio.Page page in visDocument.Pages)
            {
                SetVisioImageShapeAmount(page, visDocument, searchList);
            }
        }

        /// <summary>
        /// 拆分页的页次，如“第2”
        /// </summary>
        /// <param name="zonePre">页的序号</param>
        /// <returns></returns>
        private string GetZoneName(string zonePre)
        {
            // For example, "3" gives "第3", which SetPageZone extends to "第3页，共5页" when TotalPages
            // is 5.
            return string.Format("第{0}", zonePre);
        }
        #endregion

        #region 形状单元格
        /// <summary>
        /// 设置形状单元格的值(字符串)
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="cellName">单元格名称，如User.ID</param>
        /// <param name="value"></param>
        private void SetCellValue(Shape shape, string cellName, string value)
        {
            // The value is converted into a string formula so that it is stored as text and not
            // evaluated as a formula.
            shape.get_CellsU(cellName).FormulaU = VisioUtility.StringToFormulaForString(value);
        }

        /// <summary>
        /// 形状没有此用户单元格(User.X)时添加它
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="cellName">单元格名称，如User.Count</param>
        private void InitShapeCell(Shape shape, string cellName)
        {
            // The row name is the part after the first dot, so "User.Count" adds a row named
            // "Count". A name without a dot is used whole, because IndexOf returns -1.
            if (shape.get_CellExistsU(cellName, (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                shape.AddNamedRow((short)VisSectionIndices.visSectionUser, cellName.Substring(cellName.IndexOf('.') + 1), (short)VisRowTags.visTagDefault);
            }
        }
        #endregion

        #region 显示/隐藏设备
        /// <summary>
        /// 显示/隐藏所有同类型设备(Prop.Type为该类型的形状的线条和填充)
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="blnShow">显示/隐藏</param>
        /// <param name="typeName">设备类型</param>
        public void ShowHidePole(Document visDocument, bool blnShow, string typeName)
        {
            // Pattern "1" draws a solid line and fill; "0" draws none. This hides the shape
            // without deleting or moving it.
            string pattern = blnShow ? "1" : "0";
            foreach (Microsoft.Office.Interop.Visio.Page page in visDocument.Pages)
            {
                foreach (Shape shape in page.Shapes)
                {
                    // Only the top-level shapes of each page are checked; shapes inside groups are
                    // not visited.
                    if (VisioUtility.GetShapeCellValue(shape, "Prop.Type") == typeName)
                    {
                        shape.get_CellsU("LinePattern").FormulaU = pattern;
                        shape.get_CellsU("FillPattern").FormulaU = pattern;
                    }
                }
            }
        }
        #endregion
    }
}
