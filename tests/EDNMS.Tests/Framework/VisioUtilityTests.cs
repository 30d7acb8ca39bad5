/*
 * Drives a live Visio instance through COM to test the VisioUtility helpers. These find custom
 * property rows by name, write and read their cells by row index or by name, find a page by
 * case-insensitive name, detect shapes on the window's page and turn a page picture into an Image.
 * Each test creates its own blank document.
 */
using System.Drawing;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    public class VisioUtilityTests
    {
        [Fact]
        public void PropRowFoundWrittenAndRead()
        {
            Document doc = new Application().Documents.Add("");
            Shape shape = doc.Pages[1].DrawRectangle(1, 1, 2, 2);
            // Before the row exists, the lookup gives -1 and reading the cell gives an empty
            // string, not an exception.
            Assert.Equal(-1, VisioUtility.FindShapeProperty(shape, "DeviceName"));
            Assert.Equal("", VisioUtility.GetShapeCellValue(shape, "Prop.DeviceName"));

            short row = shape.AddNamedRow((short)VisSectionIndices.visSectionProp, "DeviceName", 0);
            shape.AddNamedRow((short)VisSectionIndices.visSectionProp, "Model", 0);
            Assert.Equal(row, VisioUtility.FindShapeProperty(shape, "DeviceName"));
            // Rows added one after the other get consecutive indices, so Model sits right after
            // DeviceName.
            Assert.Equal(row + 1, VisioUtility.GetCustomPropRow(shape, "Model"));

            // by row: texts become string formulas, Type and Invisible keep their values
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Label, row, "设备名称");
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Type, row, "4");
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Invisible, row, "TRUE");
            // The label is stored as a quoted string formula, while Type is written unquoted as a
            // number.
            Assert.Equal("\"设备名称\"", shape.get_CellsU("Prop.DeviceName.Label").FormulaU);
            Assert.Equal("4", shape.get_CellsU("Prop.DeviceName.Type").FormulaU);
            Assert.Equal("TRUE", VisioUtility.GetShapeCellValue(shape, "Prop.DeviceName.Invisible"));

            // by name, and the property's value
            VisioUtility.SetShapeCellValue(shape, VisioUtility.ShapeField.Format, "Model", "S11;S13");
            VisioUtility.SetShapeProperty(shape, "DeviceName", "1#\"主\"变");
            Assert.Equal("S11;S13", VisioUtility.GetShapeCellValue(shape, "Prop.Model.Format"));
            // Double quotes inside the value are doubled in the formula, and GetShapeProperty
            // returns the text without them.
            Assert.Equal("\"1#\"\"主\"\"变\"", shape.get_CellsU("Prop.DeviceName").FormulaU);
            Assert.Equal("1#\"主\"变", VisioUtility.GetShapeProperty(shape, "DeviceName"));
            // A property row whose value was never set reads as an empty string.
            Assert.Equal("", VisioUtility.GetShapeProperty(shape, "Model"));
        }

        [Fact]
        public void PageFoundByNameWithItsShapesAndPicture()
        {
            Application app = new Application();
            Document doc = app.Documents.Add("");
            Page page = doc.Pages.Add();
            page.Name = "PrintPage";
            // "printpage" finds the page named "PrintPage", and an unknown name gives null.
            Assert.Same(page, VisioUtility.GetPage(doc, "printpage"));
            Assert.Null(VisioUtility.GetPage(doc, "图形报警"));

            app.ActiveWindow.Page = page;
            // Only the page shown in the active window is checked, and it has no shapes until the
            // rectangle is drawn.
            Assert.False(VisioUtility.HasShapeInWindow(app.ActiveWindow));
            page.DrawRectangle(1, 1, 3, 2).Text = "T1";
            Assert.True(VisioUtility.HasShapeInWindow(app.ActiveWindow));

            Image image = VisioUtility.PictureDispToImage(page.Picture);
            Assert.True(image.Width > 0 && image.Height > 0);
        }
    }
}
