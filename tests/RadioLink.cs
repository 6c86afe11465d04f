using System;
using System.Threading;
using Global;

namespace EKF.Tests
{
    /// <summary>
    /// The link to the UniRadio stand-in, shared by every test in the process.
    /// </summary>
    internal static class RadioLink
    {
        /// <summary>
        /// Polls every 20 ms until done is true or timeoutMs has passed; returns done.
        /// </summary>
        public static bool waitFor(Func<bool> done, int timeoutMs = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Connects over USB as the main window does, and waits for the radio's base info.
        /// </summary>
        public static bool connect()
        {
            FenleRoController radio = FenleRoController.Instance();
            radio.reConncetRadio("", 0);
            return waitFor(() => radio.ConnectStatus == Global.FenleRo.UniConnectStatus.UniConnectStatus_Connected
                && !string.IsNullOrEmpty(radio.DeviceInfo.modelNo));
        }
    }
}
