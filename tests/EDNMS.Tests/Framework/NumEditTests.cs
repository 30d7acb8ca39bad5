/*
 * Feeds characters one at a time through NumEdit's OnKeyPress and checks that, in Double mode, the
 * text stays a valid number.
 */
using System.Windows.Forms;
using Xunit;

namespace EDNMS.Tests
{
    public class NumEditTests
    {
        /// <summary>Types each key as the control receives it: a key it lets through goes into the text.</summary>
        private class TypedNumEdit : NumEdit
        {
            public string Type(string keys)
            {
                foreach (char key in keys)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    OnKeyPress(e);
                    if (!e.Handled)
                    {
                        // A key the control didn't mark handled is inserted at the caret, as
                        // typing would insert it.
                        SelectedText = key.ToString();
                    }
                }
                return Text;
            }
        }

        [Fact]
        public void KeepsTheTextANumber()
        {
            using (TypedNumEdit edit = new TypedNumEdit { InputType = NumEdit.NumEditType.Double })
            {
                // Of "-1a2.5.x-", the keys 'a', the second '.', 'x' and the trailing '-' are
                // refused, which leaves "-12.5".
                Assert.Equal("-12.5", edit.Type("-1a2.5.x-"));
            }
        }
    }
}
