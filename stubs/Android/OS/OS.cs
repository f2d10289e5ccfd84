// Stands in for Android.OS (Build, binder tokens, CancellationSignal, Environment), Android.Net (Uri, MailTo,
// connectivity) and Android.Provider.Settings (Mono.Android), describing the stand-in phone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public interface IBinder { }

    public class Binder : Java.Lang.Object, IBinder { }

    public enum BuildVersionCodes { JellyBean = 16, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    /// <summary>The stand-in phone's build (Android 9).</summary>
    public static class Build
    {
        /// <summary>
        /// The build values are fixed in this stub (Android 9, API 28, the "generic" brand), unlike
        /// Android, where they come from the device's own build.
        /// </summary>
        public static string Brand => "generic";
        public static string Manufacturer => "Stand-in";
        public static string Model => "Stand-in Phone";
        public static string Product => "standin";

        public static class VERSION
        {
            public static string Release => "9";
            public static int Sdk => (int)SdkInt;
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }
        public event EventHandler CancelEvent;
        public void Cancel()
        {
            if (IsCanceled) return;
            IsCanceled = true;
            CancelEvent?.Invoke(this, EventArgs.Empty);
        }
    }

    public static class Environment
    {
        /// <summary>The shared storage: a folder "sdcard" under the host's data directory (or the temp folder).</summary>
        public static Java.IO.File ExternalStorageDirectory
            => new Java.IO.File(System.IO.Path.Combine(Android.Runtime.Phone.DataDirectory ?? System.IO.Path.GetTempPath(), "sdcard"));
        public static bool IsExternalStorageEmulated => true;
    }
}

namespace Android.Net
{
    /// <summary>An URI as Android parses it (scheme, authority, path, query).</summary>
    public class Uri : Java.Lang.Object
    {
        readonly string _text;
        Uri(string text) { _text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString ?? throw new Java.Lang.NullPointerException("uriString"));

        int SchemeEnd => _text.IndexOf(':') is int i && i > 0 && _text.IndexOf('/') is int s && (s < 0 || i < s) ? i : -1;
        public string Scheme => SchemeEnd < 0 ? null : _text.Substring(0, SchemeEnd);
        string Rest => SchemeEnd < 0 ? _text : _text.Substring(SchemeEnd + 1);
        /// <summary>
        /// Authority, Host and Path are returned as written, with percent escapes left in, unlike
        /// Android's getters, which decode them.
        /// </summary>
        public string Authority
        {
            get
            {
                var rest = Rest;
                if (!rest.StartsWith("//")) return null;
                var end = rest.IndexOfAny(new[] { '/', '?', '#' }, 2);
                return end < 0 ? rest.Substring(2) : rest.Substring(2, end - 2);
            }
        }
        public string Host => Authority?.Split('@').Last().Split(':')[0];
        public string Path
        {
            get
            {
                var rest = Rest;
                if (rest.StartsWith("//")) { var i = rest.IndexOfAny(new[] { '/', '?', '#' }, 2); rest = i < 0 ? "" : rest.Substring(i); }
                var end = rest.IndexOfAny(new[] { '?', '#' });
                return end < 0 ? rest : rest.Substring(0, end);
            }
        }
        public string Query
        {
            get
            {
                var q = _text.IndexOf('?');
                if (q < 0) return null;
                var h = _text.IndexOf('#', q);
                return System.Uri.UnescapeDataString(h < 0 ? _text.Substring(q + 1) : _text.Substring(q + 1, h - q - 1));
            }
        }
        public override string ToString() => _text;
    }

    public class MailTo : Java.Lang.Object
    {
        readonly Dictionary<string, string> _headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static bool IsMailTo(string url) => url != null && url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase);

        public static MailTo Parse(string url)
        {
            if (!IsMailTo(url)) throw new ParseException("Not a mailto scheme");
            var m = new MailTo();
            var body = url.Substring(7);
            var q = body.IndexOf('?');
            m._headers["to"] = System.Uri.UnescapeDataString(q < 0 ? body : body.Substring(0, q));
            if (q >= 0)
                foreach (var p in body.Substring(q + 1).Split('&').Select(p => p.Split(new[] { '=' }, 2)))
                    m._headers[System.Uri.UnescapeDataString(p[0])] = p.Length > 1 ? System.Uri.UnescapeDataString(p[1]) : "";
            return m;
        }

        string Header(string name) => _headers.TryGetValue(name, out var v) ? v : null;
        public string To => Header("to");
        public string Cc => Header("cc");
        public string Subject => Header("subject");
        public string Body => Header("body");
    }

    public class ParseException : Java.Lang.RuntimeException
    {
        public ParseException(string message) : base(message) { }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// Always true in this stub; on Android it follows the network's actual state.
        /// </summary>
        public bool IsConnected => true;
    }

    /// <summary>The stand-in phone is always on a network (the host machine's).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        internal static readonly ConnectivityManager Instance = new ConnectivityManager();
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The phone's Android id: fixed for a data directory, kept in the system preferences.</summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                // Only android_id is answered here; every other name gives null, unlike Android,
                // which reads any stored secure setting.
                if (name != AndroidId) return null;
                var prefs = Android.Content.SharedPreferences.Get("android.settings.secure");
                var id = prefs.GetString(name, null);
                if (id == null)
                {
                    id = Guid.NewGuid().ToString("N").Substring(0, 16);
                    prefs.Edit().PutString(name, id).Commit();
                }
                return id;
            }
        }
    }
}
