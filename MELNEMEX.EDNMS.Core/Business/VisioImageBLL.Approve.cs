/*
 * Sets or removes the sign-off mark on a named page of the drawing. A mark is any shape whose
 * User.Type cell equals QSYShapeType. Setting reuses the first existing mark or draws a new red
 * rectangle, and then writes the current date into its text. Removing deletes every mark on the
 * page.
 */
using System;
using System.Collections.Generic;

using Microsoft.Office.Interop.Visio;
using VisioLibrary;
namespace MELNEMEX.EDNMS.Business
{
    public partial class VisioImageBLL
    {
        /// <summary>
        /// 签审标识图形的User.Type
        /// </summary>
        private const string QSYShapeType = "QSY";

        #region 签审标识
        /// <summary>
        /// 设置/取消签审标识：设置时在指定页(没有时新建)放一个签审标识图形(User.Type为QSY，红色，注明签审日期)，
        /// 取消时删去该页上的签审标识图形
        /// </summary>
        /// <param name="visDocument">当前Visio文件</param>
        /// <param name="cancel">true为取消，false为设置</param>
        /// <param name="pageName">签审标识所在页的页名</param>
        public void SetVisioQSY(Document visDocument, bool cancel, string pageName)
        {
            Page page = VisioUtility.GetPage(visDocument, pageName);
            // When the page is missing, removal has nothing to do, and setting creates the page
            // under that name.
            if (page == null)
            {
                if (cancel)
                {
                    return;
                }
                page = visDocument.Pages.Add();
                page.Name = pageName;
            }

            // Marks are collected first and deleted in a later loop, so page.Shapes is not changed
            // while it is being enumerated.
            List<Shape> marks = new List<Shape>();
            foreach (Shape shape in page.Shapes)
            {
                if (VisioUtility.GetShapeCellValue(shape, "User.Type") == QSYShapeType)
                {
                    marks.Add(shape);
                }
            }

            if (cancel)
            {
                foreach (Shape mark in marks)
                {
                    mark.Delete();
                }
                return;
            }

            // Only a newly drawn rectangle gets the User.Type row and the red line. A reused mark
            // keeps its cells, and in both cases its text is replaced with the current date in
            // yyyy-MM-dd form.
            Shape qsy = marks.Count > 0 ? marks[0] : page.DrawRectangle(0.5, 0.5, 2.5, 1.25);
            if (marks.Count == 0)
            {
                qsy.AddNamedRow((short)VisSectionIndices.visSectionUser, "Type", 0);
                qsy.get_CellsU("User.Type").FormulaU = VisioUtility.StringToFormulaForString(QSYShapeType);
                qsy.get_CellsU("LineColor").FormulaU = "RGB(255,0,0)";
            }
            qsy.Text = string.Format("已签审 {0:yyyy-MM-dd}", DateTime.Now);
        }
        #endregion
    }
}
