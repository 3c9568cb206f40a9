// Stand-in for the device plugin's DeviceUtils: the device id comes from MIRAGE_DEVICE_ID.
using System;

namespace DeviceManager
{
    public static class DeviceUtils
    {
        public static string GetDeviceID()
        {
            return Environment.GetEnvironmentVariable("MIRAGE_DEVICE_ID") ?? "MIRAGE0000000001";
        }
    }
}
