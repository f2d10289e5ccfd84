/*
 * Provides device and network helpers. Contact either dials a number or opens an email through the
 * shared device service. GetExternalIPAddress asks the environment's IP service for this device's
 * public address. GetUserAgent builds the app's user-agent string from the app version and the
 * device details.
 */
using MelraTia.App;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DorroVan;
using System.Collections.Generic;
using AlriTo.Core.Utils;

namespace MelraTia.Core.Utils {
    public static class Helpers
    {
        const string ipRequestUserAgent = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        /// <summary>
        /// Runs on the thread pool. Text that is not a valid email is treated as a phone number,
        /// with every non-digit removed, so "(21) 555-01" is dialled as "2155501".
        /// </summary>
        public static Task Contact(string contactName, string contact)
        {
            return Task.Run(() =>
            {
                if (!VMValidations.IsValidEmail(contact))
                {
                    var contacto = new string(contact.ToCharArray()
                    .Where(c => Char.IsDigit(c))
                    .ToArray());;
                    EvreTor.Instance.DeviceService.DoPhoneCall(contactName, contacto);
                }
                else
                {
                    EvreTor.Instance.DeviceService.SendEmail(contactName, contact);
                }
            });
        }

        /// <summary>
        /// Tries each IP service (the one the environment names) in order and stops at the first non-empty reply; if all
        /// fail, it returns an empty string.
        /// </summary>
        public static string GetExternalIPAddress()
        {
            var externalIP = string.Empty;

            string[] ipProviders = { AlriTo.Core.Utils.Environment.GetExternalIpUrl() };

            using(var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = ipRequestUserAgent;

                foreach(var url in ipProviders)
                {
                    try
                    {
                        externalIP = client.DownloadString(url);
                    }
                    catch (Exception ex)
                    {
                        // The error is reported only when the service that failed is the last one
                        // in the list. Failures of earlier services are dropped silently and the
                        // next one is tried.
                        if (url.Equals(ipProviders[ipProviders.Length - 1]))
                        {
                            EvreTor.Instance.AnalyticsService.ReportError(ex, "Failed to Get a valid External IP Address from List");
                        }
                    }

                    if (!string.IsNullOrEmpty(externalIP)) break;
                }
            }

            // Removes newlines and surrounding whitespace from the service's reply. If every
            // attempt failed, this is an empty string.
            return externalIP.Replace("\n","").Trim();
        }

        public static string GetUserAgent()
        {
            DeviceInfo deviceInfo = AlriTo.Core.Utils.Environment.DeviceInfo.GetDeviceInfo();
            // AlriTo/{AppVersion},({OS}; {Brand} {DeviceModel})
            return "AlriTo/" + EvreTor.Instance.DeviceService.AppVersion() + ",(" + deviceInfo.OperatingSystem + "; " + deviceInfo.Brand + " " + deviceInfo.Model + ")";
        }
    }
}
