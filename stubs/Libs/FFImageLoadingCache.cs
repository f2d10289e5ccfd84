// Stands in for FFImageLoading's image cache (not served here): ImageService.Instance.Config.DiskCache
// keeps images by key in the "ffimagecache" folder of the app's data folder (MELRATIA_DATA, else
// "MelraTia" in the local application data) until their time runs out.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Cache;

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }

    public interface IDiskCache
    {
        Task<Stream> TryGetStreamAsync(string key);
        Task AddToSavingQueueIfNotExistsAsync(string key, byte[] bytes, TimeSpan duration, string filePath = null, Action writeFinished = null);
        Task RemoveAsync(string key);
    }

    /// <summary>
    /// One file per key (named by the key's SHA-1); the file's write time is set to when it expires.
    /// </summary>
    public class SimpleDiskCache : IDiskCache
    {
        readonly string _folder;

        public SimpleDiskCache(string folder)
        {
            _folder = folder;
        }

        string PathOf(string key) => Path.Combine(_folder, Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(key))));

        public Task<Stream> TryGetStreamAsync(string key)
        {
            var path = PathOf(key);
            if (!File.Exists(path))
                return Task.FromResult<Stream>(null);
            if (File.GetLastWriteTimeUtc(path) < DateTime.UtcNow)
            {
                File.Delete(path);
                return Task.FromResult<Stream>(null);
            }
            return Task.FromResult<Stream>(new MemoryStream(File.ReadAllBytes(path)));
        }

        public async Task AddToSavingQueueIfNotExistsAsync(string key, byte[] bytes, TimeSpan duration, string filePath = null, Action writeFinished = null)
        {
            if (await TryGetStreamAsync(key) is Stream existing)
            {
                existing.Dispose();
                return;
            }
            Directory.CreateDirectory(_folder);
            var path = PathOf(key);
            File.WriteAllBytes(path, bytes);
            File.SetLastWriteTimeUtc(path, DateTime.UtcNow + duration);
            writeFinished?.Invoke();
        }

        public Task RemoveAsync(string key)
        {
            File.Delete(PathOf(key));
            return Task.CompletedTask;
        }
    }
}

namespace FFImageLoading
{
    public class Configuration
    {
        public IDiskCache DiskCache { get; set; }
    }

    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; } = new Configuration { DiskCache = new SimpleDiskCache(CacheFolder()) };

        static string CacheFolder()
        {
            var root = Environment.GetEnvironmentVariable("MELRATIA_DATA");
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MelraTia");
            return Path.Combine(root, "ffimagecache");
        }

        /// <summary>
        /// Forgets the image kept under the key (there is no memory cache here, so every type clears
        /// the disk copy but Memory).
        /// </summary>
        public Task InvalidateCacheEntryAsync(string key, CacheType cacheType, bool removeSimilar = false) =>
            cacheType == CacheType.Memory ? Task.CompletedTask : Config.DiskCache.RemoveAsync(key);
    }
}
