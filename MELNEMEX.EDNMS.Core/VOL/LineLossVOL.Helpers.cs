/*
 * Private pass-throughs from LineLossVOL to VisioUtility for checking and reading a shape's cells
 * by name; they add no behaviour of their own.
 */
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.VOL
{
    /// <summary>
    /// 连接线用: 图元单元格的读取
    /// </summary>
    public partial class LineLossVOL
    {
        /// <summary>
        /// 取图元单元格的文本结果，单元格不存在时为空串
        /// </summary>
        private object GetShapeCellValue(Shape shape, string cellName)
        {
            return VisioUtility.GetShapeCellValue(shape, cellName);
        }

        /// <summary>
        /// 图元是否有此单元格
        /// </summary>
        private bool ShapeCellExists(Shape shape, string cellName)
        {
            return VisioUtility.ShapeCellExists(shape, cellName);
        }
    }
}
