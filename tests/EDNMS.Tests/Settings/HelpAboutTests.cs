/*
 * Checks that Help shows the help text file in a window and that About shows the product name and
 * version.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELNEMEX.EDNMS.UI;
using Xunit;

namespace EDNMS.Tests
{
    [Collection("Settings")]
    public class HelpAboutTests
    {
        [Fact]
        public void HelpShowsTheHelpTextAndAboutTheProductAndItsVersion()
        {
            Portal.gc.Help();
            // The help window made on this thread, found by its title.
            Form help = Application.OpenForms.Cast<Form>().Single(f => f.Text == "帮助" && !f.InvokeRequired);
            try
            {
                string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "EDNMS.txt"));
                Assert.Contains(lines, line => line.Contains("设置库"));
                // Its first control shows the file line for line.
                Assert.Equal(lines, ((TextBox)help.Controls[0]).Lines);
            }
            finally
            {
                help.Close();
            }

            // About shows one message: the name, a new line, then 版本 and the version.
            Assert.Equal(new[] { UIConstants.SoftwareProductName + "\r\n版本：" + UIConstants.SoftwareVersion },
                UiTest.Modal(Portal.gc.About));
        }
    }
}
