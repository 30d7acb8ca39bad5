using System;
using System.Drawing;
using Microsoft.Office.Interop.Visio;

namespace VisioLibrary
{
    /// <summary>
    /// Visio常用操作：形状单元格(按名称、按属性行)、形状数据(Prop节)、页、模具、图片
    /// </summary>
    public static class VisioUtility
    {
        private const string PROP = "Prop.";

        /// <summary>
        /// 形状数据(Prop节)行的单元格，值为其列号(visCustProps*)
        /// </summary>
        public enum ShapeField
        {
            Value = 0,
            Prompt = 1,
            Label = 2,
            Format = 3,
            SortKey = 4,
            Type = 5,
            Invisible = 6
        }

        /// <summary>
        /// 取形状单元格的文本结果，单元格不存在时为空串
        /// </summary>
        /// <param name="shape">形状</param>
        /// <param name="cellName">单元格名称，如Prop.DeviceName</param>
        public static string GetShapeCellValue(Shape shape, string cellName)
        {
            if (shape.get_CellExistsU(cellName, (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                return string.Empty;
            }
            return shape.get_CellsU(cellName).ResultStr[VisUnitCodes.visUnitsString];
        }

        /// <summary>
        /// 形状是否有此单元格(任何位置)
        /// </summary>
        /// <param name="shape">形状</param>
        /// <param name="cellName">单元格名称，如Prop.EquipGuid</param>
        public static bool ShapeCellExists(Shape shape, string cellName)
        {
            return shape.get_CellExistsU(cellName, (short)VisExistsFlags.visExistsAnywhere) != 0;
        }

        /// <summary>
        /// 设置形状数据行的一个单元格；类型和隐藏写入原值，其余写成字符串公式
        /// </summary>
        /// <param name="shape">形状</param>
        /// <param name="field">单元格</param>
        /// <param name="row">Prop节的行号</param>
        /// <param name="value">值</param>
        public static void SetShapeCellValue(Shape shape, ShapeField field, short row, string value)
        {
            Cell cell = shape.get_CellsSRC((short)VisSectionIndices.visSectionProp, row, (short)field);
            if (field == ShapeField.Type || field == ShapeField.Invisible)
            {
                cell.FormulaU = value;
            }
            else
            {
                cell.FormulaU = StringToFormulaForString(value);
            }
        }

        /// <summary>
        /// 设置形状数据行(按属性名)的一个单元格
        /// </summary>
        public static void SetShapeCellValue(Shape shape, ShapeField field, string propName, string value)
        {
            SetShapeCellValue(shape, field, shape.get_CellsRowIndexU(PROP + propName), value);
        }

        /// <summary>
        /// 把字符串写成Visio字符串公式(加引号，内部引号成对)
        /// </summary>
        public static string StringToFormulaForString(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 取形状数据的值(Prop.属性名)
        /// </summary>
        public static string GetShapeProperty(Shape shape, string propName)
        {
            return GetShapeCellValue(shape, PROP + propName);
        }

        /// <summary>
        /// 设置形状数据的值(Prop.属性名)
        /// </summary>
        public static void SetShapeProperty(Shape shape, string propName, string value)
        {
            SetShapeCellValue(shape, ShapeField.Value, propName, value);
        }

        /// <summary>
        /// 形状数据所在的行号，没有该属性时为-1
        /// </summary>
        public static int FindShapeProperty(Shape shape, string propName)
        {
            if (shape.get_CellExistsU(PROP + propName, (short)VisExistsFlags.visExistsAnywhere) == 0)
            {
                return -1;
            }
            return shape.get_CellsRowIndexU(PROP + propName);
        }

        /// <summary>
        /// 同FindShapeProperty
        /// </summary>
        public static int GetCustomPropRow(Shape shape, string propName)
        {
            return FindShapeProperty(shape, propName);
        }

        /// <summary>
        /// 按名称取文档的页，没有时为null
        /// </summary>
        public static Page GetPage(Document document, string pageName)
        {
            foreach (Page page in document.Pages)
            {
                if (string.Equals(page.Name, pageName, StringComparison.OrdinalIgnoreCase))
                {
                    return page;
                }
            }
            return null;
        }

        /// <summary>
        /// 窗口当前页上是否有形状
        /// </summary>
        public static bool HasShapeInWindow(Window window)
        {
            Page page = window.Page as Page;
            return page != null && page.Shapes.Count > 0;
        }

        /// <summary>
        /// 模具(按文件名)是否已打开
        /// </summary>
        public static bool IsStencilOpened(Application application, string stencilName)
        {
            foreach (Document document in application.Documents)
            {
                if (string.Equals(document.Name, stencilName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 在第一页画一个临时形状再删除，使文档成为已修改
        /// </summary>
        public static void DrawTempShape(Document document)
        {
            Page page = document.Pages[1];
            page.DrawRectangle(0, 0, 1, 1).Delete();
        }

        /// <summary>
        /// Visio给出的图片(页、选择的Picture)转为Image
        /// </summary>
        public static Image PictureDispToImage(stdole.IPictureDisp pictureDisp)
        {
            return ((stdole.StdPicture)pictureDisp).Image;
        }
    }
}
