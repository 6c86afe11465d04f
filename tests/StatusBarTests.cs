using System.Windows.Forms;
using Global;
using StatusBar;
using Xunit;

namespace EKF.Tests
{
    public class StatusBarTests
    {
        [Fact]
        public void DeviceCountFollowsDisconnectAndReconnect()
        {
            Assert.True(RadioLink.connect());
            FenleRoController radio = FenleRoController.Instance();
            using (StatusBarManager bar = new StatusBarManager())
            {
                Control count = bar.Controls.Find("lbl_device", true)[0];
                radio.getRadioBaseInfo();
                Assert.True(RadioLink.waitFor(() => count.Text == "1"));
                try
                {
                    System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", "0");
                    Assert.True(RadioLink.waitFor(() => radio.ConnectStatus == Global.FenleRo.UniConnectStatus.UniConnectStatus_None));
                    Assert.True(RadioLink.waitFor(() => count.Text == "0"));
                }
                finally
                {
                    System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", null);
                }
                // The controller retries each second and finds the radio again.
                Assert.True(RadioLink.waitFor(() => count.Text == "1"));
            }
            Assert.True(RadioLink.connect());
        }
    }
}
