/*
 * Downloads the whole response at a URL into memory as bytes. A null or empty URL returns null
 * without making any request.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace MelraTia.Core.Utils
{
    public static class DocHelper
    {
        public static async Task<byte[]> GetPDFDataFrom(string url)
        {
            if (string.IsNullOrEmpty(url)) return default(byte[]);

            using (var client = new WebClient())
            {
                return await client.DownloadDataTaskAsync(url);
            }
        }
    }
}
