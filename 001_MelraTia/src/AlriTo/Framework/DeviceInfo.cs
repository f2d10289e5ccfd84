using System.Globalization;
using meltania.Proxies;

namespace AlriTo.Core.Utils
{
    /// <summary>
    /// What the app tells the bank about the device it runs on.
    /// </summary>
    public class DeviceInfo
    {
        public Platform Platform { get; set; }
        public string UniqueID { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string SoftwareVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string LanguageVersion { get; set; }
    }

    /// <summary>
    /// Gives the device's description; each platform supplies its own.
    /// </summary>
    public interface IDeviceInfo
    {
        DeviceInfo GetDeviceInfo();
    }

    /// <summary>
    /// The description used until a platform sets its own: this machine.
    /// </summary>
    class PlainDeviceInfo : IDeviceInfo
    {
        DeviceInfo _deviceInfo;

        public DeviceInfo GetDeviceInfo()
        {
            return _deviceInfo ?? (_deviceInfo = new DeviceInfo
            {
                Platform = Platform.Android,
                UniqueID = System.Environment.MachineName.ToLowerInvariant(),
                Brand = "Generic",
                Model = System.Environment.MachineName,
                SoftwareVersion = System.Environment.OSVersion.Version.ToString(),
                OperatingSystem = System.Environment.OSVersion.ToString(),
                LanguageVersion = CultureInfo.CurrentCulture.Name
            });
        }
    }
}

namespace meltania.Proxies
{
    /// <summary>
    /// The device's platform as the bank's server names it (IOs and iOS are both sent by the apps).
    /// </summary>
    public enum Platform
    {
        Android,
        iOS,
        IOs,
        ANDROID = Android
    }
}
