/*
 * Downloads the page at URL and returns its body as a string. The body is decoded with the pt-PT
 * ANSI code page unless the stream starts with a byte order mark.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace DorroVan
{
    public class VMUIComponentWebView : VMUIComponent
    {
        public string URL { get; set; }

        public Action DidFinishLoading { get; set; }

        public async Task<string> ObtainHtmlString()
        {
            var request = WebRequest.Create(URL);

            // FromAsync wraps the Begin/End pair in an awaitable Task.
            var response = await Task.Factory.FromAsync(
                request.BeginGetResponse,
                request.EndGetResponse,
                null);

            //Used for Portuguese encoding; 
            var culture = new CultureInfo("pt-PT");
            Encoding encoding = Encoding.GetEncoding(culture.TextInfo.ANSICodePage);

            // Passing true lets a byte order mark override the chosen encoding.
            using (var sr = new StreamReader(
                response.GetResponseStream(), encoding, true))
            {
                return await sr.ReadToEndAsync();
            }
        }
    }
}
