/*
 * Reads and selects ListView items by text for the form tests.
 */
using System.Linq;
using System.Windows.Forms;

namespace EDNMS.Tests
{
    /// <summary>Properties: the items of a list.</summary>
    internal static class PropertyHelpers
    {
        internal static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Clears the selection, then selects the first item whose text begins with the given text.
        /// </summary>
        internal static void Select(ListView list, string text)
        {
            list.SelectedItems.Clear();
            list.FindItemWithText(text).Selected = true;
        }
    }
}
