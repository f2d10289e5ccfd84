using Plugin.NetStandardStorage.Abstractions.Interfaces;
using System;
using System.Collections.Generic;

namespace MelraTia.Core.ContentLoader
{
    /// <summary>
    /// Contains helper methods for the main component.
    /// </summary>
    public static class ContentHelper
    {
        /// <summary>
        /// Drops the first 65 characters; shorter input throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ParseImageUrl(string imageUrl)
        {
            return imageUrl.Remove(0, 65);
        }
        /// <summary>
        /// Gets the path to the image file.
        /// </summary>
        /// <returns>The image folder.</returns>
        /// <param name="image">The full URL to an image.</param>
        public static string GetImageFolder(string image)
        {

            // Without a '/' the index is -1 and Substring throws.
            int index = image.LastIndexOf('/');

            string result = image.Substring(0, index);

            return result;
        }
        /// <summary>
        ///  Gets the name of the image file.
        /// </summary>
        /// <returns>The image name.</returns>
        /// <param name="image">The full URL to the image.</param>
        public static string GetImageName(string image)
        {
            // Without a '/' the index is -1, so the whole string is returned.
            int index = image.LastIndexOf('/');

            string result = image.Remove(0, index + 1);

            return result;
        }
        /// <summary>
        /// Gets the image folder joined with the image name.
        /// </summary>
        /// <returns>The image root name.</returns>
        /// <param name="image">The full URL of the image.</param>
        public static string GetImageRootName(string image)
        {

            var parsedImageUrl = ParseImageUrl(image);

            // Folder and name are joined without a separator: "a/b/c.png" becomes "a/bc.png".
            var result = GetImageFolder(parsedImageUrl) + GetImageName(parsedImageUrl);

            return result;
        }
        /// <summary>
        /// Gets the image root name prefixed with "thumb".
        /// </summary>
        /// <returns>The small image root name.</returns>
        /// <param name="image">The full URL to the small image.</param>
        public static string GetSmallImageRootName(string image)
        {

            var parsedImageUrl = ParseImageUrl(image);

            var result = "thumb" + GetImageFolder(parsedImageUrl) + GetImageName(parsedImageUrl);

            return result;
        }
        /// <summary>
        /// Extracts all useful meta-information from a locally stored content file.
        /// </summary>
        public static Content ConvertContent(IFile file)
        {
            Content content = new Content();
            // Any failure is swallowed and the partly filled object is returned. An empty name
            // throws at the ImgType line, after URL, source and Index (0) are set.
            try
            {
                content.ImageURL = file.FullPath;
                content.ImageSource = file.FullPath;
                // Reads the numeric prefix that UpdateContent writes; a non-numeric prefix gives
                // 0. A last character of 'L' means large, anything else small.
                content.Index = int.TryParse(file.Name.Split('_')[0], out int index) ? index : 0;
                content.ImgType = file.Name[file.Name.Length - 1] == 'L' ? ImgType.Large : ImgType.Small;
            }
            catch (Exception) { }
            return content;
        }
    }
}
