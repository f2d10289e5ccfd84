/*
 * Sends diagnostics to App Center. Handled errors become an analytics event named "Error" with the
 * device's OS version, device name and info text. Exceptions go to Crashes with the info text
 * attached, and custom events pass straight through. Each message or event name is first cut by
 * FormatUtils.Truncate to MaxChars.
 */
using MelraTia.App;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using MelraTia.Core.Utils;
using System.Collections.Generic;

namespace MelraTia.App
{
    public static class AppCenterReporter
    {
        private const int MaxChars = 256;

        public static void ReportHandledError(string infoMessage)
        {

            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            var deviceService = EvreTor.Instance.DeviceService;
            dictionary.Add("OS Version", deviceService.OperatingSystemVersion());
            dictionary.Add("Device Name", deviceService.DeviceName());

            infoMessage = FormatUtils.Truncate(infoMessage, MaxChars);
            dictionary.Add("Info", infoMessage);

            Analytics.TrackEvent("Error", dictionary);
        }

        public static void ReportError(Exception exception, string infoMessage = null)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            infoMessage = FormatUtils.Truncate(infoMessage, MaxChars);
            // The key is the literal "Info: ", with colon and space, so it differs from the "Info"
            // key that ReportHandledError uses.
            dictionary.Add("Info: ", infoMessage);

            Crashes.TrackError(exception, dictionary);
        }

        public static void ReportEvent(string eventName, Dictionary<string, string> dictionary = null)
        {
            // A null dictionary becomes an empty one. Only the event name is truncated; the
            // property values are sent as given.
            if (dictionary == null)
            {
                dictionary = new Dictionary<string, string>();
            }

            eventName = FormatUtils.Truncate(eventName, MaxChars);

            Analytics.TrackEvent(eventName, dictionary);
        }
    }
}
