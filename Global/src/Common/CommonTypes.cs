/*
 * Shared audio codec and GPS tag enums, plus UniGPSInfo, a plain record of one position fix:
 * longitude, latitude and altitude as floats, a 32-bit time, speed and traceAngle.
 */
using System;

namespace Global.Common
{
    public enum AudioType
    {
        AudioType_PCM = 0,
        AudioType_G729 = 1,
        AudioType_AMR = 2,
    }

    public enum GpsTag
    {
        GpsTag_Inform = 1,
        GpsTag_Emergency = 2,
    }

    public struct UniGPSInfo
    {
        public GpsTag tag;
        public float longitude;
        public float latitude;
        public float altitude;
        public UInt32 time;
        public float speed;
        public float traceAngle;
    }
}
