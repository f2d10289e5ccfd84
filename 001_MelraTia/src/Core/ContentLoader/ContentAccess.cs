/*
 * Keeps the device's cache of banner images in step with the campaigns that are running now, and
 * caches card images one at a time. UpdateContent names each small and large banner image, deletes
 * cached files whose names are no longer wanted, then downloads the wanted ones that are missing.
 * UpdateCard caches a single image and falls back to a default name. Content describes one cached
 * file and reads its bytes back.
 */
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Managers;
using MelraTia.Core.Utils;
using Plugin.NetStandardStorage.Abstractions.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace MelraTia.Core.ContentLoader
{
    /// <summary>
    /// Pairs the small and large image of one campaign. An absent image is an empty RemoteImageFile
    /// with a null Name.
    /// </summary>
    public class RemoteMultiImageFile
    {
        public RemoteImageFile Small;
        public RemoteImageFile Large;
    }
    public class RemoteImageFile
    {
        public string Name;
        public string Url;
    }
    public class Content
    {

        /// <summary>
        /// A custom property added used to set the image manually before displaying on a screen.
        /// </summary>
        public string ImageSource { get; set; }
        public string ImageURL { get; set; }
        public int Index { get; set; }
        public ImgType ImgType { get; set; }

        /// <summary>
        /// Joins ImageSource onto the local directory path and reads that file's bytes.
        /// </summary>
        public async Task<byte[]> GetImage()
        {
            string filepath = await LocalFolder.GetLocalDirectory();
            // combine the full file path
            string imagePathFull = System.IO.Path.Combine(filepath, this.ImageSource);

            return await LocalFolder.GetFileBytes(imagePathFull, 10485760);
        }
    }
    public class ContentAccess
    {
        /// <summary> 
        /// Updates the locally cached campaign banner images.
        /// </summary>
        public async Task UpdateContent(Campanha[] campanhas)
        {
            List<RemoteMultiImageFile> images = new List<RemoteMultiImageFile>();
            var index = 1;

            // Add all images found on active campaigns to a list of images still active on the server.
            // File names follow the pattern: [prefix]_[campaign name]_[file name]_[S/L]
            foreach (var campanha in CampaignManager.Current.Campanhas)
            {
                // Keeps only campaigns whose start is not after now and whose end is not before
                // now.
                if (campanha.Inicio > DateTime.Now || campanha.Fim < DateTime.Now) continue;
                if (string.IsNullOrEmpty(campanha.LargeImageFilePath) && string.IsNullOrEmpty(campanha.SmallImageFilePath)) continue;
                string fileLarge = campanha.LargeImageFilePath;
                string fileSmall = campanha.SmallImageFilePath;

                // Dashboard banners get the array length as their prefix. Other campaigns get a
                // counter that starts at 1 and advances only for them. With a five-element array
                // and campaigns A, dashboard_banner, B, the prefixes are 1, 5, 2.
                var prefix = campanha.Name.Contains("dashboard_banner") ? campanhas.Length.ToString() : index.ToString();

                // A small image at .../promo.png for campaign X with prefix 1 is named
                // 1_X_promo.png_S. ContentHelper.ConvertContent reads the number before the first
                // underscore as Index and the last character as the size.
                images.Add(new RemoteMultiImageFile()
                {
                    Small = !string.IsNullOrEmpty(fileSmall) ? new RemoteImageFile()
                    {
                        Name = prefix + "_" + campanha.Name + "_" + GetFileNameFromUrl(fileSmall) + "_S",
                        Url = fileSmall
                    } : new RemoteImageFile(),
                    Large = !string.IsNullOrEmpty(fileLarge) ? new RemoteImageFile()
                    {
                        Name = prefix + "_" + campanha.Name + "_" + GetFileNameFromUrl(fileLarge) + "_L",
                        Url = fileLarge
                    } : new RemoteImageFile()

                });

                // These link lists are appended to here and not cleared in this method.
                if (!string.IsNullOrEmpty(fileSmall)) EvreTor.BannerLinksSmall.Add(campanha.Url);
                if (!string.IsNullOrEmpty(fileLarge)) EvreTor.BannerLinks.Add(campanha.Url);

                if (!campanha.Name.Contains("dashboard_banner")) index++;
            }

            if (!await LocalFolder.ExistsFolder(ContentController.BaseFolderName))
            {
                await LocalFolder.CreateFolder(ContentController.BaseFolderName, CreationCollisionOption.ReplaceExisting);
            }


            // Here we filter the images on two different sets, large and small
            var largeImages = from x in images where !string.IsNullOrEmpty(x.Large?.Name) select x;
            // Empty RemoteImageFile entries have a null Name and drop out of both sets.
            var smallImages = from x in images where !string.IsNullOrEmpty(x.Small?.Name) select x;

            var currentCampaignsFiles =
            largeImages.Select(x => x.Large.Name)
             .Concat(smallImages.Select(x => x.Small.Name)).ToList();

            // Get images on device
            var existingOnDeviceFiles = (await LocalFolder.GetFiles(ContentController.BaseFolderName));

            // Delete all image files not forming part of the current campaigns
            foreach (var file in existingOnDeviceFiles)
            {
                // Any file in the folder not named for a running campaign is deleted, including
                // images of ended campaigns.
                if (!currentCampaignsFiles.Contains(file))
                {
                    await LocalFolder.Delete(ContentController.BaseFolderName, file);
                }
            }

            // Download / Save all active images that aren't yet on device
            var allImages = largeImages.Select(x => x.Large)
             .Concat(smallImages.Select(x => x.Small)).ToList();
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(25);
                    foreach (var file in allImages)
                    {
                        // The on-device list was read before the deletion step. Deleted names are
                        // never among the wanted ones, so this check still holds.
                        if (existingOnDeviceFiles.Contains(file.Name)) continue;

                        var fileUrl = file.Url;
                        var fileName = file.Name;
                        // Unsuccessful responses are skipped without saving. Exceptions, such as
                        // the 25-second timeout, are not caught here and end UpdateContent.
                        var response = await client.GetAsync(fileUrl);
                        if (response.IsSuccessStatusCode && response.Content != null)
                        {

                            // store to storage
                            var responseByte = await response.Content.ReadAsByteArrayAsync();
                            // store to file
                            await LocalFolder.Save(ContentController.BaseFolderName, file.Name, responseByte);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached name if present; otherwise downloads into the cards folder with a
        /// 5-second timeout. Any failure, thrown or by status code, yields ca_default, and thrown
        /// exceptions are also reported to analytics.
        /// </summary>
        public async Task<string> UpdateCard(string imageUrl, List<string> existingOnDeviceFiles)
        {
            var filename = GetFileNameFromUrl(imageUrl);

            if (existingOnDeviceFiles.Contains(filename))
                return filename;

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(5);

                try
                {
                    var response = await client.GetAsync(imageUrl);
                    if (response.IsSuccessStatusCode && response.Content != null)
                    {
                        var responseBytes = await response.Content.ReadAsByteArrayAsync();
                        await LocalFolder.Save(ContentController.BaseFolderCards, filename, responseBytes);
                        return filename;
                    }

                }
                catch (Exception e)
                {
                    // nothing to do, use default image
                    EvreTor.Instance.AnalyticsService.ReportError(e, AnalyticsEvents.FetchingCardUpdateCardError);
                }
                return "ca_default";
            }

        }

        public static string GetFileNameFromUrl(string url)
        {
            string[] parts = url.Split('/');
            string fileName = parts[parts.Length - 1];
            return fileName;
        }

        /// <summary>
        /// Creates the cards folder only when it is absent; UpdateCard saves into it.
        /// </summary>
        public async Task CreateCardsBaseFolder()
        {
            if (!await LocalFolder.ExistsFolder(ContentController.BaseFolderCards))
            {
                await LocalFolder.CreateFolder(ContentController.BaseFolderCards, CreationCollisionOption.OpenIfExists);
            }
        }

    }
}
