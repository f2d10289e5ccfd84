/*
 * Resolves every name against one app data root and does file and folder work there with
 * System.IO. GetLocalDirectory picks the root and creates it. Every other method builds its path
 * through PathOf, which calls GetLocalDirectory again, so the root is re-created if it was removed
 * between calls. Only the byte reads and writes are truly asynchronous; the other tasks finish at
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Plugin.NetStandardStorage.Abstractions.Interfaces;
using Plugin.NetStandardStorage.Abstractions.Types;

namespace AlriTo.Core.Utils
{
    /// <summary>
    /// The app's own folder on the device: the folder MELRATIA_DATA names, else "MelraTia" in the
    /// user's local application data. Names are relative to it; a path that is already absolute is
    /// taken as it is.
    /// </summary>
    public static class LocalFolder
    {
        /// <summary>
        /// Returns an already completed task. The variable is read on every call, so changing
        /// MELRATIA_DATA while the app runs moves all later paths.
        /// </summary>
        public static Task<string> GetLocalDirectory()
        {
            var root = System.Environment.GetEnvironmentVariable("MELRATIA_DATA");
            // An unset variable and an empty one both fall back to the default folder.
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "MelraTia");
            // CreateDirectory does nothing when the folder already exists, so repeating it on each
            // call costs only a check.
            Directory.CreateDirectory(root);
            return Task.FromResult(root);
        }

        /// <summary>
        /// Puts the root in front of the names, e.g. PathOf("Docs", "a.pdf") gives root/Docs/a.pdf.
        /// </summary>
        static async Task<string> PathOf(params string[] names) => Path.Combine(new[] { await GetLocalDirectory() }.Concat(names).ToArray());

        public static async Task<bool> Exists(string fileName) => File.Exists(await PathOf(fileName));

        public static async Task<bool> ExistsFolder(string folderName) => Directory.Exists(await PathOf(folderName));

        public static async Task CreateFolder(string folderName, CreationCollisionOption option)
        {
            var path = await PathOf(folderName);
            // ReplaceExisting removes the folder with everything in it first, and FailIfExists
            // throws. Any other option leaves an existing folder as it is.
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
                Directory.Delete(path, true);
            else if (option == CreationCollisionOption.FailIfExists && Directory.Exists(path))
                throw new IOException(folderName + " already exists");
            // Creates the folder, again after a replace, or keeps the existing one.
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Creates or overwrites the file. A folder named in fileName must already exist, or the
        /// write throws DirectoryNotFoundException.
        /// </summary>
        public static async Task Save(string fileName, byte[] content) => await File.WriteAllBytesAsync(await PathOf(fileName), content);

        public static async Task Save(string folderName, string fileName, byte[] content)
        {
            // Creating the folder first keeps the write from failing for a missing folder.
            Directory.CreateDirectory(await PathOf(folderName));
            await File.WriteAllBytesAsync(await PathOf(folderName, fileName), content);
        }

        /// <summary>
        /// A missing file raises no error here.
        /// </summary>
        public static async Task Delete(string folderName, string fileName) => File.Delete(await PathOf(folderName, fileName));

        /// <summary>
        /// The names of the files in the folder.
        /// </summary>
        public static async Task<List<string>> GetFiles(string folderName)
        {
            var path = await PathOf(folderName);
            // A missing folder gives an empty list. Names are sorted by ordinal comparison, so
            // "B.txt" comes before "a.txt".
            return Directory.Exists(path) ? Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToList() : new List<string>();
        }

        public static async Task<IList<IFile>> GetFilesFromFolder(string folderName)
        {
            var path = await PathOf(folderName);
            // Same rules as GetFiles, but each entry keeps its full path, and the sort is on the
            // full path.
            return Directory.Exists(path) ? Directory.GetFiles(path).OrderBy(n => n, StringComparer.Ordinal).Select(f => (IFile)new LocalFile(f)).ToList() : new List<IFile>();
        }

        /// <summary>
        /// The file's bytes, or null when it is missing or larger than maxSize bytes.
        /// </summary>
        public static async Task<byte[]> GetFileBytes(string path, long maxSize)
        {
            var full = await PathOf(path);
            // A file of exactly maxSize bytes is still read, and one byte more returns null.
            return File.Exists(full) && new FileInfo(full).Length <= maxSize ? await File.ReadAllBytesAsync(full) : null;
        }

        /// <summary>
        /// The default of long.MaxValue means any size is read.
        /// </summary>
        public static Task<byte[]> GetFileBytes(string folderName, string fileName, long maxSize = long.MaxValue) => GetFileBytes(Path.Combine(folderName, fileName), maxSize);

        /// <summary>
        /// Wraps a full path as an IFile that exposes only its name and that path.
        /// </summary>
        class LocalFile : IFile
        {
            public LocalFile(string path)
            {
                FullPath = path;
            }

            public string Name => Path.GetFileName(FullPath);
            public string FullPath { get; }
        }
    }
}
