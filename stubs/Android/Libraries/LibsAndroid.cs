// Stands in for the Android halves of libraries whose portable half is in stubs/Libs: Microcharts.Droid's
// ChartView, FFImageLoading's image loading into views (TaskParameter, IntoAsync) and Plugin.Permissions'
// Android PermissionsImplementation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Cache;
using FFImageLoading.Work;

namespace Microcharts.Droid
{
    public class ChartView : View
    {
        public ChartView(Context context) : base(context) { }
        public ChartView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Chart Chart { get; set; }
    }
}

namespace FFImageLoading.Work
{
    public enum ImageSource { Filepath, Url, ApplicationBundle, CompiledResource, Stream }

    /// <summary>One image load: its stream, cache key and placeholders; IntoAsync shows the loading placeholder,
    /// then the decoded image (kept in memory under the key) or the error placeholder.</summary>
    public class TaskParameter
    {
        internal TaskParameter(Func<CancellationToken, Task<Stream>> stream) { Stream = stream; }
        internal Func<CancellationToken, Task<Stream>> Stream { get; }
        internal string Key { get; private set; }
        internal CacheType Cache { get; private set; } = CacheType.All;
        internal string Loading { get; private set; }
        internal string Error { get; private set; }
        public bool Fade { get; private set; }

        public TaskParameter CacheKey(string key) { Key = key; return this; }
        public TaskParameter WithCache(CacheType cacheType) { Cache = cacheType; return this; }
        public TaskParameter FadeAnimation(bool enabled) { Fade = enabled; return this; }
        /// <summary>
        /// The source is ignored: IntoAsync always looks the name up as a drawable resource.
        /// FFImageLoading loads the placeholder from the given ImageSource, such as a file path or
        /// a URL.
        /// </summary>
        public TaskParameter LoadingPlaceholder(string path, ImageSource source) { Loading = path; return this; }
        public TaskParameter ErrorPlaceholder(string path, ImageSource source) { Error = path; return this; }
    }
}

namespace FFImageLoading
{
    public static class ImageServiceAndroid
    {
        static readonly Dictionary<string, Bitmap> _memory = new Dictionary<string, Bitmap>();
        static TaskCompletionSource<bool> _resume;

        public static TaskParameter LoadStream(this ImageService service, Func<CancellationToken, Task<Stream>> stream) => new TaskParameter(stream);

        public static void InvalidateMemoryCache(this ImageService service) { lock (_memory) _memory.Clear(); }

        /// <summary>While paused, loads wait; resuming lets them go on.</summary>
        public static void SetPauseWork(this ImageService service, bool pauseWork)
        {
            if (pauseWork) _resume ??= new TaskCompletionSource<bool>();
            else { _resume?.TrySetResult(true); _resume = null; }
        }

        public static async Task IntoAsync(this TaskParameter parameters, ImageView view)
        {
            Drawable Placeholder(string name) => name == null ? null : new ResourceDrawable(Android.Runtime.ResourceRegistry.GetId("drawable", name));
            view.SetImageDrawable(Placeholder(parameters.Loading));
            if (_resume != null) await _resume.Task;
            Bitmap bitmap = null;
            // This stub has only a memory cache: CacheType.Disk skips it and nothing is written to
            // disk. FFImageLoading also keeps images in a disk cache for Disk and All.
            var cached = parameters.Key != null && parameters.Cache != CacheType.Disk;
            lock (_memory) if (cached) _memory.TryGetValue(parameters.Key, out bitmap);
            if (bitmap == null)
            {
                try
                {
                    using var stream = await parameters.Stream(CancellationToken.None);
                    bitmap = stream == null ? null : BitmapFactory.DecodeStream(stream);
                }
                catch (Exception e) when (e is IOException || e is System.Net.Http.HttpRequestException || e is OperationCanceledException) { bitmap = null; }
                if (bitmap != null && cached) lock (_memory) _memory[parameters.Key] = bitmap;
            }
            if (bitmap != null) view.SetImageBitmap(bitmap);
            else view.SetImageDrawable(Placeholder(parameters.Error));
        }
    }
}

namespace Plugin.Permissions
{
    /// <summary>The Android side of the permissions plugin: the activity passes on the answers to its permission requests.</summary>
    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
        public IReadOnlyDictionary<string, Android.Content.PM.Permission> Answers => _answers;
        readonly Dictionary<string, Android.Content.PM.Permission> _answers = new Dictionary<string, Android.Content.PM.Permission>();

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            for (int i = 0; i < permissions.Length && i < grantResults.Length; i++) _answers[permissions[i]] = grantResults[i];
        }
    }
}
