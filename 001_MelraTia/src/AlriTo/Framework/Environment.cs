using System;
using System.IO;
using AlriTo.Core.Framework.Proxies.CardWallets;

namespace AlriTo.Core.Utils
{
    /// <summary>
    /// The environment the app talks to. Its type and the bank server's address come from a setting:
    /// the variables MELRATIA_ENVIRONMENT and MELRATIA_SERVER, else the file melratia.settings
    /// (lines "Environment=…", "Server=…") beside the app; the server defaults to this machine.
    /// </summary>
    public static partial class Environment
    {
        public static EnvironmentType Type { get; set; } = ReadType();

        public static string ServerUrl { get; set; } = ReadSetting("MELRATIA_SERVER", "Server") ?? "http://127.0.0.1:5080";

        /// <summary>Base address of the bank client's Methods.</summary>
        public static string GetMethodsUrl() => ServerUrl.TrimEnd('/') + "/methods";

        /// <summary>The device the app runs on; the platform sets it at start.</summary>
        public static IDeviceInfo DeviceInfo { get; set; } = new PlainDeviceInfo();

        public static string GetCheckVersionBaseUrl() => ServerUrl.TrimEnd('/') + "/";
        public static string GetCheckVersionUrl() => GetCheckVersionBaseUrl() + "checkversion";
        public static string GetOperationsAvailabilityUrl() => GetCheckVersionBaseUrl() + "operations/availability";
        /// <summary>The service that answers the device's public IP address.</summary>
        public static string GetExternalIpUrl() => GetCheckVersionBaseUrl() + "ip";
        public static string GetDisclaimerURL() => GetCheckVersionBaseUrl() + "content/disclaimer";
        /// <summary>The list of the languages the server has, and each language file under it by id.</summary>
        public static string GetLanguagesUrl() => GetCheckVersionBaseUrl() + "content/languages";

        public static DeviceStore GetDeviceStore() => Enum.TryParse(ReadSetting("MELRATIA_STORE", "Store"), out DeviceStore store) ? store : DeviceStore.GooglePlay;
        public static string GetCwWalletCode() => ReadSetting("MELRATIA_WALLET", "Wallet") ?? "MELRATIA";
        /// <summary>Hex key the card PIN block is encrypted under; empty sends the clear block.</summary>
        public static string GetCwPinKey() => ReadSetting("MELRATIA_PIN_KEY", "PinKey") ?? string.Empty;
        public static string GetAdjustAppToken() => ReadSetting("MELRATIA_ADJUST_TOKEN", "AdjustToken") ?? string.Empty;
        public static string GetMobileCenterAppplicationAndroid() => ReadSetting("MELRATIA_APPCENTER", "AppCenter") ?? string.Empty;
        public static string GetBugFraudKey() => ReadSetting("MELRATIA_BUGFRAUD_KEY", "BugFraudKey") ?? string.Empty;
        public static bool IsAdjustProd() => Type == EnvironmentType.PRODUCTION || Type == EnvironmentType.Production;

        static EnvironmentType ReadType()
        {
            var value = ReadSetting("MELRATIA_ENVIRONMENT", "Environment");
            return value != null && Enum.TryParse(value, true, out EnvironmentType type) ? type : EnvironmentType.Local;
        }

        static string ReadSetting(string variable, string key)
        {
            var value = System.Environment.GetEnvironmentVariable(variable);
            if (!string.IsNullOrEmpty(value))
                return value;
            var file = Path.Combine(AppContext.BaseDirectory, "melratia.settings");
            if (!File.Exists(file))
                return null;
            foreach (var line in File.ReadAllLines(file))
            {
                var parts = line.Split(new[] { '=' }, 2);
                if (parts.Length == 2 && parts[0].Trim() == key)
                    return parts[1].Trim();
            }
            return null;
        }
    }

    public enum EnvironmentType
    {
        PRODUCTION, PREPRODUCTION, UAT, QL, HMG, MOCK, Test, Dev, Development, Local, MiratixValidacao, CMD_STAGING, Production, LIVE, Approval, Mob
    }
}
