// Stands in for Plugin.Media and Plugin.Permissions (not served here). With no camera roll on this
// machine, "picking a photo" takes the newest image of the pictures folder (MELRATIA_PICTURES, else
// the user's Pictures folder) and scales it as asked; the photos permission is granted once asked for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using SkiaSharp;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full,
        MaxWidthHeight
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int? MaxWidthHeight { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        static string Folder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("MELRATIA_PICTURES");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Pictures") : folder;
            }
        }

        static string Newest() => Directory.Exists(Folder)
            ? new DirectoryInfo(Folder).GetFiles().Where(f => new[] { ".jpg", ".jpeg", ".png" }.Contains(f.Extension.ToLowerInvariant())).OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault()?.FullName
            : null;

        public Task<bool> Initialize() => Task.FromResult(true);

        public bool IsPickPhotoSupported => Newest() != null;

        /// <summary>
        /// The picked photo as a PNG copy in the temporary folder, scaled down so its longer side is
        /// at most MaxWidthHeight when the options ask for it; null when there is none.
        /// </summary>
        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var source = Newest();
            if (source == null)
                return Task.FromResult<MediaFile>(null);
            using (var bitmap = SKBitmap.Decode(source))
            {
                var max = options?.PhotoSize == PhotoSize.MaxWidthHeight && options.MaxWidthHeight.HasValue ? options.MaxWidthHeight.Value : Math.Max(bitmap.Width, bitmap.Height);
                var scale = Math.Min(1f, (float)max / Math.Max(bitmap.Width, bitmap.Height));
                var info = new SKImageInfo(Math.Max(1, (int)(bitmap.Width * scale)), Math.Max(1, (int)(bitmap.Height * scale)));
                using (var scaled = bitmap.Resize(info, SKFilterQuality.Medium))
                using (var image = SKImage.FromBitmap(scaled))
                using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                {
                    var path = Path.Combine(Path.GetTempPath(), "picked_" + Guid.NewGuid().ToString("N") + ".png");
                    File.WriteAllBytes(path, data.ToArray());
                    return Task.FromResult(new MediaFile(path));
                }
            }
        }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Camera,
        Photos,
        Storage
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}

namespace Plugin.Permissions
{
    public class CrossPermissions
    {
        public static CrossPermissions Current { get; } = new CrossPermissions();

        readonly Dictionary<Permission, PermissionStatus> _granted = new Dictionary<Permission, PermissionStatus>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(_granted.TryGetValue(permission, out var status) ? status : PermissionStatus.Unknown);

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            foreach (var permission in permissions)
                _granted[permission] = PermissionStatus.Granted;
            return Task.FromResult(permissions.ToDictionary(p => p, p => _granted[p]));
        }
    }
}
