// Stand-in for Xamarin.Essentials' DeviceInfo, whose served build throws off a device. The phone's
// OS version comes from the PHONE_OS_VERSION environment variable, 14.0 when it is unset.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static Version Version =>
            Version.Parse(Environment.GetEnvironmentVariable("PHONE_OS_VERSION") ?? "14.0");
    }
}
