using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI.Visio
{
    /// <summary>
    /// Shape的扩展方法
    /// </summary>
    public static class ShapeExtension
    {
        /// <summary>
        /// 把文本写成单元格的字符串公式
        /// </summary>
        /// <param name="shape">图元</param>
        /// <param name="cellName">单元格名称，如Prop.Name</param>
        /// <param name="text">文本</param>
        public static void SetCellFormula(this Shape shape, string cellName, string text)
        {
            // FormulaU expects formula syntax, so the text is first turned into a string formula.
            // Universal cell names such as Prop.Name work whatever the UI language.
            shape.get_CellsU(cellName).FormulaU = VisioUtility.StringToFormulaForString(text);
        }
    }
}
