/*
 * Each case sets the model number and DSP version through two environment variables, then
 * refreshes the radio's base info. It waits until the controller reports both values before asking
 * isSupportKVL. A finally block clears the variables and refreshes again, so the next case starts
 * from the default values.
 */
using Global;
using Xunit;

namespace EKF.Tests
{
    public class KVLSupportTests
    {
        [Theory]
        [InlineData("U3A11AB-0123456789ABC", "0.01A", true)]
        [InlineData("G7A11AB-0123456789ABC", "0.01A", true)]
        [InlineData("M2A11AB-0123456789ABC", "0.01A", true)]
        [InlineData("U4A11AB-0123456789ABC", "0.02D", true)]
        [InlineData("U4-AB12-A1B", "0.01Z", false)]
        [InlineData("U4AB-ABCDEFGH-A1B", "0.01Z", true)]
        [InlineData("X1A11AB-0123456789ABC", "0.03A", false)]
        [InlineData("not a model", "0.03A", false)]
        public void SupportFollowsTheRadiosModelNumberAndDspVersion(string modelNo, string dspVersion, bool supported)
        {
            // The link must be up before the controllers talk to the radio.
            Assert.True(RadioLink.connect());
            KVLAPIController kvl = KVLAPIController.Instance();
            FenleRoController radio = FenleRoController.Instance();
            try
            {
                System.Environment.SetEnvironmentVariable("UNIRADIO_MODEL_NO", modelNo);
                System.Environment.SetEnvironmentVariable("UNIRADIO_DSP_VERSION", dspVersion);
                radio.getRadioBaseInfo();
                // getRadioBaseInfo does not update DeviceInfo at once, so waitFor polls until both
                // new values show.
                Assert.True(RadioLink.waitFor(() => radio.DeviceInfo.modelNo == modelNo && radio.DeviceInfo.dspVersion == dspVersion));

                string errMsg = string.Empty;
                // Only the boolean result is checked; errMsg is not.
                Assert.Equal(supported, kvl.isSupportKVL(ref errMsg));
            }
            finally
            {
                // Runs even when an assertion fails, so a failing case cannot leave its values set
                // for the next one.
                System.Environment.SetEnvironmentVariable("UNIRADIO_MODEL_NO", null);
                System.Environment.SetEnvironmentVariable("UNIRADIO_DSP_VERSION", null);
                radio.getRadioBaseInfo();
            }
            // The stand-in's own model and DSP version again (no case above has both).
            Assert.True(RadioLink.waitFor(() => radio.DeviceInfo.modelNo == "U3A11AB-0123456789ABC" && radio.DeviceInfo.dspVersion == "0.02D"));
        }
    }
}
