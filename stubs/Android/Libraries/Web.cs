// Stands in for Android.Webkit (Mono.Android): a WebView loads its page over HTTP (or takes the given HTML),
// keeps it, and calls its WebViewClient as Android does (override check, page finished, HTTP error).
using System;
using System.Net.Http;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
        string Method { get; }
    }

    sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        public WebResourceRequest(string url) { Url = Android.Net.Uri.Parse(url); }
        public Android.Net.Uri Url { get; }
        public string Method => "GET";
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, int statusCode, string reasonPhrase) { MimeType = mimeType; StatusCode = statusCode; ReasonPhrase = reasonPhrase; }
        public string MimeType { get; }
        public int StatusCode { get; }
        public string ReasonPhrase { get; }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool SupportZoom { get; private set; } = true;
        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request.Url.ToString());
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedHttpError(WebView view, IWebResourceRequest request, WebResourceResponse errorResponse) { }
    }

    public class WebView : ViewGroup
    {
        static readonly HttpClient Http = new HttpClient();
        WebViewClient _client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        /// <summary>The page's HTML as loaded.</summary>
        public string Html { get; private set; }
        public ScrollbarStyles ScrollBarStyle { get; set; }
        public bool ScrollbarFadingEnabled { get; set; }

        public void SetWebViewClient(WebViewClient client) => _client = client ?? new WebViewClient();

        /// <summary>Fetches the page; the client hears OnPageStarted, then OnPageFinished (or OnReceivedHttpError) on the UI thread.</summary>
        public async void LoadUrl(string url)
        {
            Url = url;
            _client.OnPageStarted(this, url, null);
            var request = new WebResourceRequest(url);
            try
            {
                using var response = await Http.GetAsync(url);
                if (!response.IsSuccessStatusCode)
                    _client.OnReceivedHttpError(this, request, new WebResourceResponse(response.Content.Headers.ContentType?.MediaType, null, (int)response.StatusCode, response.ReasonPhrase));
                Html = await response.Content.ReadAsStringAsync();
            }
            catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is System.Threading.Tasks.TaskCanceledException)
            {
                Html = null;
            }
            _client.OnPageFinished(this, url);
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl;
            Html = data;
            Post(() => _client.OnPageFinished(this, baseUrl ?? "about:blank"));
        }

        /// <summary>The user follows a link in the page: the client may take it, else the page loads.</summary>
        public void FollowLink(string url)
        {
            if (!_client.ShouldOverrideUrlLoading(this, new WebResourceRequest(url))) LoadUrl(url);
        }
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public static string GetFileExtensionFromUrl(string url)
        {
            var path = (url ?? "").Split('#', '?')[0];
            var name = path.Substring(path.LastIndexOf('/') + 1);
            var dot = name.LastIndexOf('.');
            return dot < 0 ? "" : name.Substring(dot + 1);
        }

        public string GetMimeTypeFromExtension(string extension) => extension?.ToLowerInvariant() switch
        {
            "pdf" => "application/pdf", "png" => "image/png", "jpg" => "image/jpeg", "jpeg" => "image/jpeg",
            "html" => "text/html", "htm" => "text/html", "txt" => "text/plain", _ => null,
        };
    }
}
