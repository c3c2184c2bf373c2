// Stand-in for the Xamarin.Essentials package (device APIs not implemented on net10.0): fixed phone-like device and display facts.
using System;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform
    {
        private readonly string name;

        internal DevicePlatform(string name)
        {
            this.name = name;
        }

        public override string ToString() => this.name ?? string.Empty;
    }

    public static class DeviceInfo
    {
        public static string Manufacturer => "BelneTo";

        public static string Model => "Headless";

        /// <summary>Android, like the host's Device.RuntimePlatform.</summary>
        public static DevicePlatform Platform => new DevicePlatform("Android");

        public static string VersionString => "13.0";

        public static Version Version => new Version(13, 0);
    }

    /// <summary>
    /// Carries only width and height; the package's DisplayInfo also has density, orientation and
    /// rotation.
    /// </summary>
    public readonly struct DisplayInfo
    {
        internal DisplayInfo(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        /// <summary>Pixels.</summary>
        public double Width { get; }

        public double Height { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// Always 1080×1920, where the package reports the real screen.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920);
    }
}
