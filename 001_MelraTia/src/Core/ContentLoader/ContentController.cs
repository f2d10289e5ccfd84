/*
 * Lazily created singleton that reads locally stored content files from an environment-dependent
 * folder, orders them by Index and separates one dashboard banner from the rest. Every
 * GetBannerImageList call rereads the folder and refreshes both cached fields, and the ad and
 * dashboard queries filter that list by image type. Campaign and card updates pass straight
 * through to ContentAccess.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Utils;
using Plugin.NetStandardStorage.Abstractions.Interfaces;

namespace MelraTia.Core.ContentLoader
{
    public class ContentController
    {
        private static ContentController _instance;
        /// <summary>
        /// Created on first access; later accesses return the same instance.
        /// </summary>
        public static ContentController Instance => _instance ?? (_instance = new ContentController());

        private readonly ContentAccess _access = new ContentAccess();

        private Content _dashboardBannerImage;
        private List<Content> _bannerImageList;

        public const string DasboardBannerString = "dashboard_banner";

        /// <summary>
        /// The HMG environment reads from "images"; every other environment reads from "newimages".
        /// </summary>
        public static string BaseFolderName => Environment.Type.Equals(EnvironmentType.HMG) ? "images" : "newimages";
        public static string BaseFolderCards => "newcards";

        private static async Task<List<Content>> GetContentList()
        {
            var contentList = new List<Content>();
            // A missing folder yields an empty list rather than an error.
            if (!await LocalFolder.ExistsFolder(BaseFolderName))
                return contentList;

            var files = await LocalFolder.GetFilesFromFolder(BaseFolderName);
            foreach (var file in files)
            {
                contentList.Add(ContentHelper.ConvertContent(file));
            }

            return contentList.OrderBy(content => content.Index).ToList();

        }
        
        private async Task DefineBannerImageList()
        {
            _bannerImageList = await GetContentList();

            // An empty folder leaves _dashboardBannerImage at whatever value it held before.
            if(_bannerImageList.Count <= 0)
                return;

            // The highest-Index item is the default candidate; if its URL lacks the marker, the
            // loop keeps the last matching item, so matches at positions 1 and 3 pick position 3.
            _dashboardBannerImage = _bannerImageList.Last();

            if (!_dashboardBannerImage.ImageURL.Contains(DasboardBannerString))
            {
                foreach (var content in _bannerImageList)
                {
                    if (content.ImageURL.Contains(DasboardBannerString))
                    {
                        _dashboardBannerImage = content;
                    }
                }
            }

            // If nothing matched, the last item stays the dashboard banner but also stays in the
            // list; only a marker-bearing banner is removed.
            if (_dashboardBannerImage.ImageURL.Contains(DasboardBannerString))
            {
                _bannerImageList.Remove(_dashboardBannerImage);
            }
        }

        public async Task<List<Content>> GetBannersForAds()
        {
            var campanhas = await GetBannerImageList();
            return campanhas.Where(banner => banner.ImgType == ImgType.LARGE).ToList();
        }

        public async Task<List<Content>> GetBannersForDashboard()
        {
            var campanhas = await GetBannerImageList();
            var smallCampaigns = campanhas.Where(banner => banner.ImgType == ImgType.SMALL).ToList();
            // Small banners count as absent when there are none or every one has an empty
            // ImageSource.
            var noSmallCampaigns = smallCampaigns == null || smallCampaigns.Count == 0 || smallCampaigns.All(banner => string.IsNullOrEmpty(banner.ImageSource));
            // This fallback is empty while no dashboard banner has been loaded.
            if (noSmallCampaigns && _dashboardBannerImage == null)
                return new List<Content>();
            return noSmallCampaigns ? new List<Content> { _dashboardBannerImage} : smallCampaigns;
        }

        public async Task<List<Content>> GetBannerImageList()
        {
            await DefineBannerImageList();
            return _bannerImageList;
        }

        public async Task<Content> GetDashboardBannerImage()
        {
            // Reads the folder only while nothing is cached, so a set banner is returned without
            // rereading disk.
            if(_dashboardBannerImage == null)
                await DefineBannerImageList();

            return _dashboardBannerImage;
        }

        public async Task UpdateContent(Campanha[] campanhas)
        {
            await _access.UpdateContent(campanhas);
        }

        public async Task<string> UpdateCard(string imageUrl, List<string> existingOnDeviceFiles)
        {
            return await _access.UpdateCard(imageUrl, existingOnDeviceFiles);
        }

        public async Task CreateCardsBaseFolder()
        {
            await _access.CreateCardsBaseFolder();
        }
    }
}
