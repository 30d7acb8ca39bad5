/*
 * Shows the registration dialog, checks that it displays the number from GetHardNumber, and checks
 * that entering that number as the code is refused with one message while bRegisted stays false
 * and the dialog stays open.
 */
using MELNEMEX.EDNMS.UI;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("Settings")]
    public class RegDlgTests
    {
        [Fact]
        public void ShowsTheMachineNumberAndRefusesACodeThroughItsHandler()
        {
            RegDlg dlg = RegDlg.Instance();
            try
            {
                dlg.Show();
                string number = Portal.gc.GetHardNumber();
                Assert.Equal(number, dlg.Controls["txtNum"].Text);

                // The machine number itself does not pass as a registration code, so
                // btnRegister_Click refuses it.
                dlg.Controls["txtInput"].Text = number;
                Assert.Equal(new[] { "您输入的注册信息不正确，请检查您输入的数据是否正确或者联系管理人员!" },
                    UiTest.Modal(() => UiTest.Call(dlg, "btnRegister_Click")));
                Assert.False(Portal.gc.bRegisted);
                Assert.True(dlg.Visible);
            }
            finally
            {
                dlg.Close();
            }
        }
    }
}
