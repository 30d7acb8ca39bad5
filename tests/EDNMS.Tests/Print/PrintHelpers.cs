using Microsoft.Office.Interop.Visio;
using VisioLibrary;

namespace EDNMS.Tests
{
    /// <summary>Print: shapes with data.</summary>
    internal static class PrintHelpers
    {
        /// <summary>A box on the page with the given Prop cells (name, value as text).</summary>
        internal static Shape Box(Page page, double x, string text, params string[] props)
        {
            // A one-inch square from (x, 1) to (x + 1, 2).
            Shape shape = page.DrawRectangle(x, 1, x + 1, 2);
            shape.Text = text;
            // props come in name, value pairs; an odd count runs past the array's end.
            for (int i = 0; i < props.Length; i += 2)
            {
                // The value is set as a string formula, so it is stored as text.
                VisioImageBLLTests.SetCell(shape, "Prop." + props[i], VisioUtility.StringToFormulaForString(props[i + 1]));
            }
            return shape;
        }
    }
}
