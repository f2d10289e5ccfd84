// Stands in for Xamarin.Essentials' Preferences and PhoneDialer (the served package throws on net10):
// preferences are kept in preferences.json in the app's data folder (MELRATIA_DATA, else "MelraTia" in
// the local application data); this machine has no phone, so dialling is not supported.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object Lock = new object();

        static string FilePath
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("MELRATIA_DATA");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MelraTia");
                Directory.CreateDirectory(root);
                return Path.Combine(root, "preferences.json");
            }
        }

        static Dictionary<string, string> Load() => File.Exists(FilePath)
            ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
            : new Dictionary<string, string>();

        static void Change(Action<Dictionary<string, string>> change)
        {
            lock (Lock)
            {
                var values = Load();
                change(values);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
            }
        }

        static T Read<T>(string key, T defaultValue)
        {
            lock (Lock)
                return Load().TryGetValue(key, out var value) ? JsonConvert.DeserializeObject<T>(value) : defaultValue;
        }

        public static bool ContainsKey(string key)
        {
            lock (Lock)
                return Load().ContainsKey(key);
        }

        public static void Remove(string key) => Change(v => v.Remove(key));

        public static void Set(string key, string value) => Change(v => v[key] = JsonConvert.SerializeObject(value));
        public static void Set(string key, DateTime value) => Change(v => v[key] = JsonConvert.SerializeObject(value));

        public static string Get(string key, string defaultValue) => Read(key, defaultValue);
        public static DateTime Get(string key, DateTime defaultValue) => Read(key, defaultValue);
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));
            throw new FeatureNotSupportedException("This device cannot make phone calls");
        }
    }
}
