/*
 * Checks the AppConfig reader against the test program's own configuration file. App settings and
 * connection strings are looked up by key, and a key that isn't there gives an empty string rather
 * than null or an exception.
 */
using MELNEMEX.Framework.Commons;
using Xunit;

namespace EDNMS.Tests
{
    public class AppConfigTests
    {
        private readonly AppConfig config = new AppConfig();

        [Fact]
        public void ReadsAppSettingsOfTheProgramsConfig()
        {
            Assert.Equal("RGB(255,0,0)", config.AppConfigGet("ApproveColor"));
            // The AppMsgboxTitle property returns the same text as reading its key directly.
            Assert.Equal(config.AppConfigGet("AppMsgboxTitle"), config.AppMsgboxTitle);
            Assert.NotEqual(string.Empty, config.AppMsgboxTitle);
            Assert.Equal(string.Empty, config.AppConfigGet("NoSuchKey"));
        }

        [Fact]
        public void ReadsConnectionStrings()
        {
            Assert.Contains("Port=3407", config.GetConnectionString("SDEConnection"));
            Assert.Equal(string.Empty, config.GetConnectionString("NoSuchConnection"));
        }
    }
}
