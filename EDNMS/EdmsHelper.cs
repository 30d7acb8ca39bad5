/*
 * Helpers for Visio pages and shapes: detect a plan drawing by a page cell, write a shape's status
 * into a user cell, and read its device type.
 */
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 停电计划与图元操作日志用到的图元操作
    /// </summary>
    public static class EdmsHelper
    {
        /// <summary>
        /// 图元状态所在的单元格
        /// </summary>
        private const string StatusCell = "User.Status";

        /// <summary>
        /// 窗口中的图形是否为停电计划图(首页的页面有停电计划方式单元格)
        /// </summary>
        public static bool IsPlanWindow(Window window)
        {
            // Pages is 1-based, so this checks the first page; visExistsAnywhere also counts a
            // cell inherited from a master or style.
            return window.Document.Pages[1].PageSheet.get_CellExistsU(DMSProperties.PowerPlanType, (short)VisExistsFlags.visExistsAnywhere) != 0;
        }

        /// <summary>
        /// 设置图元状态，图元没有状态单元格时先添加
        /// </summary>
        public static void SetShapeStatus(Shape shape, int status)
        {
            // A row is added only when no Status cell exists, local or inherited; a status of 3 is
            // then written as the formula "3".
            if (shape.get_CellExistsU(StatusCell, (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                shape.AddNamedRow((short)VisSectionIndices.visSectionUser, "Status", (short)VisRowTags.visTagDefault);
            }
            shape.get_CellsU(StatusCell).FormulaU = status.ToString();
        }

        /// <summary>
        /// 图元操作的类型：图元的设备类型
        /// </summary>
        public static string GetOperationType(Shape shape)
        {
            return VisioUtility.GetShapeCellValue(shape, DMSProperties.DeviceType);
        }
    }
}
