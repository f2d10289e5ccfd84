/*
 * Builds a description of the device from Build properties, the current language service values
 * and the secure Android ID, for the app's IDeviceInfo contract. The result is cached in the
 * instance on first use.
 */
using Android.App;
using Android.OS;
using Android.Provider;
using AlriTo.Core.Utils;
using MelraTia.App;
using Platform = meltania.Proxies.Platform;

namespace MelraTia.Droid.Utils
{
    public class DeviceInfoAndroid : IDeviceInfo
    {
        private DeviceInfo _deviceInfo;
        
        public DeviceInfo GetDeviceInfo()
        {
            // Later calls return the cached object, so a language change after the first call is
            // not reflected in it.
            if (_deviceInfo != null)
            {
                return _deviceInfo;
            }
            
            _deviceInfo = new DeviceInfo
            {
                Brand = Build.Manufacturer + " " + Build.Product,
                LanguageVersion = $"{EvreTor.Instance.LanguageService.LanguageID} {EvreTor.Instance.LanguageService.LanguageVersion}",
                Model = Build.Model,
                OperatingSystem = $"Android {Build.VERSION.Release} {Build.VERSION.SdkInt}",
                SoftwareVersion = Build.VERSION.Release,
                UniqueID = Settings.Secure.GetString(Application.Context.ContentResolver,
                    Settings.Secure.AndroidId),
                Platform = Platform.ANDROID
            };

            return _deviceInfo;
        }
    }
}
