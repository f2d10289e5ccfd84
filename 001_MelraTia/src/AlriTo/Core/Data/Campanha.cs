/*
 * Describes a campaign by name, start and end dates, URL and image files. SetImageFilesPath must
 * run after FilePaths is filled, because only that method sets the small and large image paths.
 */
using System;

namespace AlriTo.Core.Data
{
    public class Campanha
    {
        public string Name;

        public DateTime Inicio;

        public DateTime Fim;

        public string FilePath;

        public string LargeImageFilePath { get; set; }

        public string SmallImageFilePath { get; set; }

        public string[] FilePaths;

        public string Url;

        /// <summary>
        /// Sorts FilePaths into the two image properties; when FilePaths is null or empty, neither
        /// property changes.
        /// </summary>
        public void SetImageFilesPath()
        {
            if (FilePaths?.Length > 0)
            {
                for (int i = 0; i < FilePaths.Length; i++)
                {
                    string file = FilePaths[i];
                    // Any path containing "_small" (case-sensitive) is the small image and every
                    // other path is the large one. A later match overwrites an earlier one, so
                    // ["a.jpg","a_small.jpg"] gives Large=a.jpg and Small=a_small.jpg. Each
                    // element must be non-null, because Contains is called on it.
                    if (file.Contains("_small"))
                        SmallImageFilePath = file;
                    else
                        LargeImageFilePath = file;
                }
            }
        }
    }
}
