/*
 * Wraps shape-data access on Visio shapes and opens this assembly's forms for a shape. ShapeHelper
 * passes reads and writes through to VisioUtility and adds a boolean check and a saved test on
 * Data1. WinFormHelper finds a Form subclass by class name through reflection, puts the shape in
 * Tag, applies the window settings and shows the form modal or modeless.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 图元与窗体的常用操作
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 图元形状数据(Prop节)
        /// </summary>
        public static class ShapeHelper
        {
            /// <summary>
            /// 形状数据的值
            /// </summary>
            public static string GetShapeProperty(Shape shape, string propName)
            {
                return VisioUtility.GetShapeProperty(shape, propName);
            }

            /// <summary>
            /// 设置形状数据的值
            /// </summary>
            public static void SetShapeProperty(Shape shape, string propName, string value)
            {
                VisioUtility.SetShapeProperty(shape, propName, value);
            }

            /// <summary>
            /// 布尔型形状数据：有该属性且其值为真(TRUE或非0)
            /// </summary>
            public static bool GetShapePropertyBoolean(Shape shape, string propName)
            {
                // Existence is tested first, so the Prop cell is read only when present; a
                // negative result from FindShapeProperty means absent. Any non-zero result counts
                // as true, e.g. 2 or -1, while 0 gives false.
                return VisioUtility.FindShapeProperty(shape, propName) >= 0
                    && shape.get_CellsU("Prop." + propName).ResultIU != 0;
            }

            /// <summary>
            /// 图元是否已保存过：保存图形时在图元的Data1中留下标记
            /// </summary>
            /// <param name="data1">图元的Data1</param>
            public static bool IsSaved(string data1)
            {
                // Only null and empty count as unsaved; any other text, even a single space,
                // counts as saved.
                return !string.IsNullOrEmpty(data1);
            }
        }

        /// <summary>
        /// 窗体
        /// </summary>
        public static class WinFormHelper
        {
            /// <summary>
            /// 按类名打开本程序的窗体，显示图元的信息：窗体的Tag为该图元
            /// </summary>
            /// <param name="shape">图元</param>
            /// <param name="formName">窗体类名</param>
            /// <param name="caption">标题</param>
            /// <param name="controlBox">显示控制框</param>
            /// <param name="topMost">置顶</param>
            /// <param name="maximizeBox">显示最大化按钮</param>
            /// <param name="minimizeBox">显示最小化按钮</param>
            /// <param name="sizable">可改变大小</param>
            /// <param name="modal">模式对话框</param>
            public static void OpenEDNMSForm(Shape shape, string formName, string caption, bool controlBox, bool topMost,
                bool maximizeBox, bool minimizeBox, bool sizable, bool modal)
            {
                // Matches by simple class name in this assembly only; First throws
                // InvalidOperationException when nothing matches, and with two same-named forms in
                // different namespaces it takes whichever comes first.
                Type formType = typeof(WinFormHelper).Assembly.GetTypes()
                    .First(t => t.Name == formName && typeof(Form).IsAssignableFrom(t));
                Form form = (Form)Activator.CreateInstance(formType);
                // Tag is set before showing, so the form's Load handler can already read the
                // shape.
                form.Tag = shape;
                form.Text = caption;
                form.ControlBox = controlBox;
                form.TopMost = topMost;
                form.MaximizeBox = maximizeBox;
                form.MinimizeBox = minimizeBox;
                form.FormBorderStyle = sizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
                if (modal)
                {
                    // ShowDialog blocks until the form closes, and a modally shown form is not
                    // disposed on close, so it is disposed here; a modeless form disposes itself
                    // when closed.
                    form.ShowDialog();
                    form.Dispose();
                }
                else
                {
                    form.Show();
                }
            }
        }
    }
}
