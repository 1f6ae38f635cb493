using System.Windows.Forms;
using APManagerApplication;
using Xunit;

namespace APManager.Tests
{
    public class ManagementDialogTests
    {
        [Fact]
        public void SyslogServerIsSetThroughItsDialog()
        {
            TestSetup.NewDbFolder();
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap("127.0.0.2", "ap1.txt"))
            {
                ApDevice device = ProgramFixture.Device("127.0.0.2");
                var script = new UiScript()
                    .On<FormSyslog>(f => { UiScript.Type(f, "textBoxSyslogServer", "300.1.1.1"); UiScript.Click(f, "buttonOK"); })
                    .On<FormSyslog>(f => { UiScript.Type(f, "textBoxSyslogServer", "192.0.2.55"); UiScript.Click(f, "buttonOK"); })
                    .On<FormApSetting>(f => UiScript.Click(f, "buttonClose"), f => UiScript.Get<Button>(f, "buttonClose").Enabled);
                script.Run(() => new FormSyslog(new[] { device }));

                Assert.Contains("Syslog", script.Messages[0]);
                Assert.Equal("192.0.2.55", ProgramFixture.Device("127.0.0.2").SyslogServerAddressString);
            }
        }
    }
}
