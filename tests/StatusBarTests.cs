/*
 * Drives StatusBarManager against the radio controller and a plain panel, checking that its device
 * count follows connect, detach and disconnect, and that its scroll arrows survive a repeated
 * resize.
 */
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
            // Starts from a connected radio so the count has a known starting value.
            Assert.True(RadioLink.connect());
            FenleRoController radio = FenleRoController.Instance();
            using (StatusBarManager bar = new StatusBarManager())
            {
                Control count = bar.Controls.Find("lbl_device", true)[0];
                radio.getRadioBaseInfo();
                Assert.True(RadioLink.waitFor(() => count.Text == "1"));
                try
                {
                    // With UNIRADIO_ATTACHED set to "0", the test expects the controller to drop
                    // to UniConnectStatus_None and the count to fall to 0.
                    System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", "0");
                    Assert.True(RadioLink.waitFor(() => radio.ConnectStatus == Global.FenleRo.UniConnectStatus.UniConnectStatus_None));
                    Assert.True(RadioLink.waitFor(() => count.Text == "0"));
                }
                finally
                {
                    // This is cleared in finally, so a failed assertion above still leaves the
                    // variable unset for later tests in the same process.
                    System.Environment.SetEnvironmentVariable("UNIRADIO_ATTACHED", null);
                }
                // The controller retries each second and finds the radio again.
                Assert.True(RadioLink.waitFor(() => count.Text == "1"));

                // A disconnect asked for stays: the retry timer does not connect again.
                radio.disConnectRadio();
                Assert.True(RadioLink.waitFor(() => count.Text == "0"));
                // This waits 2500 ms, longer than the one-second retry, and must end without a
                // connection, so waitFor returns false.
                Assert.False(RadioLink.waitFor(() => radio.ConnectStatus == Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected, 2500));
            }
            // Reconnects so tests that run later find the radio connected again.
            Assert.True(RadioLink.connect());
        }

        [Fact]
        public void ArrowsStayWhileTheStripIsScrolledAndItsWidthIsUnchanged()
        {
            using (Panel window = new Panel())
            using (StatusBarManager bar = new StatusBarManager())
            {
                Control left = bar.Controls.Find("btnLeft", true)[0];
                Control right = bar.Controls.Find("btnRight", true)[0];
                // A 200 by 30 strip is narrow enough that the right arrow shows.
                bar.resizeControl(window, new System.Drawing.Rectangle(0, 0, 200, 30));
                Assert.True(right.Visible);
                ((Button)right).PerformClick();
                Assert.True(left.Visible);
                // Resizing to the same rectangle must not reset the scroll, so both arrows stay.
                bar.resizeControl(window, new System.Drawing.Rectangle(0, 0, 200, 30));
                Assert.True(left.Visible);
                Assert.True(right.Visible);
            }
        }
    }
}
