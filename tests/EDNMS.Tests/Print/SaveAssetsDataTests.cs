/*
 * Checks saving a drawing's shape data to T_AssetsData under a data name. Only shapes on the page
 * named after that data name are saved. A plain save adds rows without changing stored ones, and
 * an overwriting save rewrites them all.
 */
using System;
using MELNEMEX.EDNMS.Business;
using Microsoft.Office.Interop.Visio;
using VisioLibrary;
using Xunit;

namespace EDNMS.Tests
{
    public class SaveAssetsDataTests
    {
        private readonly VisioImageBLL bll = new VisioImageBLL();

        /// <summary>
        /// Reads one stored value by data name, shape name and property name; the test expects null
        /// when no row matches.
        /// </summary>
        private static string Value(string dataName, string shapeName, string propName)
        {
            return (string)VisioImageDALTests.Scalar(string.Format("SELECT PropValue FROM T_AssetsData WHERE DataName='{0}' AND ShapeName='{1}' AND PropName='{2}'",
                dataName, shapeName, propName));
        }

        [Fact]
        public void ADesignPageIsAddedThenOverwritten()
        {
            string dataName = "Mashframe" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Document doc = new Application().Documents.Add("");
            Page page = doc.Pages.Add();
            page.Name = dataName;
            Shape frame = PrintHelpers.Box(page, 0, "1#", "Image", "1", "ImageName", "图纸一");
            Shape other = PrintHelpers.Box(doc.Pages[1], 0, "other", "ImageName", "不保存");
            other.Name = "OtherPage";

            // Two rows are saved: the frame's Image and ImageName; the shape on the first page is
            // not saved.
            Assert.Equal(2, bll.SaveAssetsData(doc, false, dataName));
            Assert.Equal("图纸一", Value(dataName, frame.Name, "ImageName"));
            Assert.Null(Value(dataName, other.Name, "ImageName"));

            // added again: the saved values stay, a new property is added
            VisioUtility.SetShapeProperty(frame, "ImageName", "图纸二");
            PrintHelpers.Box(page, 2, "2#", "ImageID", "ID2");
            // Only the new box's ImageID row is new, so one row is written.
            Assert.Equal(1, bll.SaveAssetsData(doc, false, dataName));
            Assert.Equal("图纸一", Value(dataName, frame.Name, "ImageName"));

            // overwritten: the page's values replace the saved ones
            Assert.Equal(3, bll.SaveAssetsData(doc, true, dataName));
            Assert.Equal("图纸二", Value(dataName, frame.Name, "ImageName"));

            Assert.Throws<Exception>(() => bll.SaveAssetsData(doc, true, "Wmonitor" + dataName));
            VisioImageDALTests.Scalar("DELETE FROM T_AssetsData WHERE DataName='" + dataName + "'");
        }
    }
}
