// Stand-in for Xamarin.Essentials.DeviceInfo, DevicePlatform, DeviceIdiom and DeviceType: what this machine is.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Describes the host machine as the device: model and maker come from Linux DMI files, with
    /// fallbacks. Idiom is always Desktop and DeviceType always Physical, unlike
    /// Xamarin.Essentials, which reports Virtual on an emulator.
    /// </summary>
    public static class DeviceInfo
    {
        static string ReadDmi(string name, string fallback)
        {
            try
            {
                var path = "/sys/devices/virtual/dmi/id/" + name;
                var text = File.Exists(path) ? File.ReadAllText(path).Trim() : "";
                return text.Length > 0 ? text : fallback;
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        public static string Model => ReadDmi("product_name", RuntimeInformation.OSArchitecture.ToString());
        public static string Manufacturer => ReadDmi("sys_vendor", "Unknown");
        public static string Name => Environment.MachineName;
        public static string VersionString => Version.ToString();
        public static Version Version => Environment.OSVersion.Version;
        public static DevicePlatform Platform => DevicePlatform.Create(Environment.OSVersion.Platform.ToString());
        public static DeviceIdiom Idiom => DeviceIdiom.Desktop;
        public static DeviceType DeviceType => DeviceType.Physical;
    }

    public enum DeviceType
    {
        Physical = 1
    }

    public readonly struct DevicePlatform
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform) => this.devicePlatform = devicePlatform;

        public static DevicePlatform Create(string devicePlatform) => new DevicePlatform(devicePlatform);

        public override string ToString() => devicePlatform ?? string.Empty;
    }

    public readonly struct DeviceIdiom
    {
        readonly string deviceIdiom;

        DeviceIdiom(string deviceIdiom) => this.deviceIdiom = deviceIdiom;

        public static DeviceIdiom Desktop { get; } = new DeviceIdiom("Desktop");

        public override string ToString() => deviceIdiom ?? string.Empty;
    }
}
