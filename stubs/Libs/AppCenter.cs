// Stands in for Microsoft.AppCenter.Analytics and Microsoft.AppCenter.Crashes (not served here): the
// events and errors the app reports are written as lines to standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            Console.Error.WriteLine("[event] " + name + Format(properties));

        internal static string Format(IDictionary<string, string> properties) =>
            properties == null || properties.Count == 0 ? string.Empty : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null) =>
            Console.Error.WriteLine("[error] " + exception.GetType().Name + ": " + exception.Message + Analytics.Analytics.Format(properties));
    }
}
