// Stands in for Android.Webkit (Mono.Android): a WebView loads its page over HTTP (or takes the given HTML), shows
// its text, fields, buttons and links as views, submits its forms, and calls its WebViewClient as Android does
// (override check, page finished, HTTP error).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Android.Widget;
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
        /// <summary>
        /// Method is fixed at GET whatever the request was; Android reports the request's real HTTP
        /// method.
        /// </summary>
        public string Method => "GET";
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        /// <summary>
        /// The encoding argument is dropped here, while Android's response keeps it and returns it
        /// from its encoding getter.
        /// </summary>
        public WebResourceResponse(string mimeType, string encoding, int statusCode, string reasonPhrase) { MimeType = mimeType; StatusCode = statusCode; ReasonPhrase = reasonPhrase; }
        public string MimeType { get; }
        public int StatusCode { get; }
        public string ReasonPhrase { get; }
    }

    public class WebSettings : Java.Lang.Object
    {
        /// <summary>
        /// Only stored: this view never runs scripts, so turning it on changes nothing, unlike
        /// Android.
        /// </summary>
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

    /// <summary>A web view: shows the loaded page as views (text, fields, buttons, links; no scripts or styles), submits
    /// its forms, and passes each navigation through its WebViewClient as Android does: a link, a GET form and a server
    /// redirect ask ShouldOverrideUrlLoading; a page the app loads or a POST form does not.</summary>
    public class WebView : ViewGroup
    {
        static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        static readonly string[] Inline = { "b", "i", "u", "em", "strong", "span", "small", "font", "label" };
        WebViewClient _client = new WebViewClient();
        int _loads;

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
        public void LoadUrl(string url) => Load(url, null);

        /// <summary>Loads a page (posting <paramref name="form"/> when given) after the caller returns, as a phone does; a
        /// later load replaces it. A scheme other than http(s) or about, or a network failure, shows Android's error page.</summary>
        async void Load(string url, HttpContent form)
        {
            var load = ++_loads;
            Url = url;
            await System.Threading.Tasks.Task.Yield();
            if (load != _loads) return;
            _client.OnPageStarted(this, url, null);
            // Android hands file: and data: URLs to its own loaders; here anything but http, https
            // and about shows the unknown-scheme error page.
            var scheme = Uri.TryCreate(url, UriKind.Absolute, out var uri) ? uri.Scheme : "";
            string html;
            try
            {
                if (scheme == "about") html = "";
                else if (scheme != "http" && scheme != "https") html = ErrorPage(url, "net::ERR_UNKNOWN_URL_SCHEME");
                else while (true)
                {
                    using var response = form == null ? await Http.GetAsync(url) : await Http.PostAsync(url, form);
                    if ((int)response.StatusCode / 100 == 3 && response.Headers.Location != null)
                    {
                        url = new Uri(new Uri(url), response.Headers.Location).AbsoluteUri;
                        if (load != _loads || _client.ShouldOverrideUrlLoading(this, new WebResourceRequest(url))) return;
                        Url = url;
                        form = null;
                        continue;
                    }
                    if (!response.IsSuccessStatusCode)
                        _client.OnReceivedHttpError(this, new WebResourceRequest(url), new WebResourceResponse(response.Content.Headers.ContentType?.MediaType, null, (int)response.StatusCode, response.ReasonPhrase));
                    html = await response.Content.ReadAsStringAsync();
                    break;
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
            {
                html = ErrorPage(url, e.Message);
            }
            if (load != _loads) return;
            Show(html);
            _client.OnPageFinished(this, url);
        }

        static string ErrorPage(string url, string error) => "<h2>Webpage not available</h2><p>The webpage at " + WebUtility.HtmlEncode(url)
            + " could not be loaded because:</p><p>" + WebUtility.HtmlEncode(error) + "</p>";

        /// <summary>
        /// mimeType, encoding and historyUrl are ignored here and data is always read as HTML,
        /// while Android honours the MIME type and records historyUrl in the history.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            var load = ++_loads;
            Url = baseUrl;
            Post(() =>
            {
                if (load != _loads) return;
                Show(data);
                _client.OnPageFinished(this, baseUrl ?? "about:blank");
            });
        }

        /// <summary>The user follows a link in the page: the client may take it, else the page loads.</summary>
        public void FollowLink(string url)
        {
            if (!_client.ShouldOverrideUrlLoading(this, new WebResourceRequest(url))) LoadUrl(url);
        }

        /// <summary>Lays the page out as views: a TextView for each run of text, an EditText for each field, a Button for
        /// each submit button and a Link for each link.</summary>
        void Show(string html)
        {
            Html = html;
            // Android's WebView draws the page itself and keeps no child view per element; here
            // every text run, field, button and link becomes a child view.
            RemoveAllViews();
            var text = new StringBuilder();
            List<(string name, Func<string> value)> form = null;
            string action = null;
            var post = false;
            Dictionary<string, string> open = null;
            StringBuilder inner = null;
            void Flush()
            {
                var t = Regex.Replace(text.ToString(), @"\s+", " ").Trim();
                text.Clear();
                if (t != "") AddView(new TextView(Context) { Text = t });
            }
            foreach (Match m in Regex.Matches(html ?? "", @"<!--.*?-->|<(script|style|head)\b.*?</\1\s*>|<(/?)(\w+)([^>]*)>|[^<]+", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                if (!m.Groups[3].Success)
                {
                    if (m.Value[0] != '<') (inner ?? text).Append(WebUtility.HtmlDecode(m.Value));
                    continue;
                }
                var tag = m.Groups[3].Value.ToLowerInvariant();
                var closing = m.Groups[2].Value == "/";
                var a = Regex.Matches(m.Groups[4].Value, @"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))").ToDictionary(x => x.Groups[1].Value.ToLowerInvariant(),
                    x => WebUtility.HtmlDecode(x.Groups[2].Value + x.Groups[3].Value + x.Groups[4].Value));
                if (inner == null && Array.IndexOf(Inline, tag) < 0) Flush();
                if (tag == "form")
                {
                    form = closing ? null : new List<(string, Func<string>)>();
                    action = Resolve(Url, a.GetValueOrDefault("action") ?? "");
                    post = a.GetValueOrDefault("method")?.ToLowerInvariant() == "post";
                }
                else if (tag == "input" && a.GetValueOrDefault("type") is var type && type != "submit" && type != "button")
                {
                    var value = a.GetValueOrDefault("value") ?? "";
                    EditText field = null;
                    if (type != "hidden") AddView(field = new EditText(Context) { Text = value, Hint = a.GetValueOrDefault("placeholder") ?? a.GetValueOrDefault("name") });
                    form?.Add((a.GetValueOrDefault("name"), () => field?.Text ?? value));
                }
                else if ((tag == "a" || tag == "button") && !closing) { open = a; inner = new StringBuilder(); }
                else if (tag == "input" || (tag == "a" || tag == "button") && open != null)
                {
                    var attributes = tag == "input" ? a : open;
                    var label = Regex.Replace(inner?.ToString() ?? attributes.GetValueOrDefault("value") ?? "Submit", @"\s+", " ").Trim();
                    if (tag == "a")
                    {
                        var href = Resolve(Url, attributes.GetValueOrDefault("href"));
                        var link = new Link(Context) { Text = label };
                        link.Click += (s, e) => FollowLink(href);
                        AddView(link);
                    }
                    else
                    {
                        var button = new Button(Context) { Text = label };
                        var submit = (form, action, post, name: attributes.GetValueOrDefault("name"), value: attributes.GetValueOrDefault("value") ?? "");
                        if (form != null && attributes.GetValueOrDefault("type") != "button")
                            button.Click += (s, e) => Submit(submit.form, submit.action, submit.post, submit.name, submit.value);
                        AddView(button);
                    }
                    open = null;
                    inner = null;
                }
            }
            Flush();
        }

        /// <summary>Sends a form's fields (and the pressed button's name and value) as a browser does.</summary>
        void Submit(List<(string name, Func<string> value)> form, string action, bool post, string button, string value)
        {
            var fields = form.Where(f => f.name != null).Select(f => (f.name, value: f.value()));
            if (button != null) fields = fields.Append((button, value));
            var query = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.name) + "=" + WebUtility.UrlEncode(f.value)));
            if (post) Load(action, new StringContent(query, Encoding.UTF8, "application/x-www-form-urlencoded"));
            else FollowLink(action.Split('#')[0].Split('?')[0] + "?" + query);
        }

        static string Resolve(string baseUrl, string href)
            => Uri.TryCreate(baseUrl, UriKind.Absolute, out var b) && Uri.TryCreate(b, href ?? "", out var u) ? u.AbsoluteUri : href;

        /// <summary>A link of the page.</summary>
        sealed class Link : Android.Widget.TextView
        {
            public Link(Context context) : base(context) { }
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

        /// <summary>
        /// Only these seven extensions are known and any other gives null; Android's map knows many
        /// more types.
        /// </summary>
        public string GetMimeTypeFromExtension(string extension) => extension?.ToLowerInvariant() switch
        {
            "pdf" => "application/pdf", "png" => "image/png", "jpg" => "image/jpeg", "jpeg" => "image/jpeg",
            "html" => "text/html", "htm" => "text/html", "txt" => "text/plain", _ => null,
        };
    }
}
