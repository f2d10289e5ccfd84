/*
 * Feeds banner images to a view pager, one fragment per bitmap. Each image is paired by index with
 * a link from EvreTor.BannerLinksSmall, and the optional dashboard view model is passed along. A
 * null or empty list is replaced by one default banner, so the pager shows at least one page.
 */
using System.Collections.Generic;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.App;
using MelraTia.App;
using MelraTia.Droid.Fragments.Banners;

namespace MelraTia.Droid.OtherComponents.Adapter
{
    public class BannerSlidePagerAdapter : FragmentStatePagerAdapter
    {
        private readonly List<Bitmap> _imagesBitmaps;
        private NewDashboardViewModel _viewModel;

        public BannerSlidePagerAdapter(FragmentManager supportFragmentManager, List<Bitmap> imagesBitmaps, Resources resources) : base(supportFragmentManager)
        {
            // When a list is passed in, the placeholder is added to that same list object, not to
            // a copy.
            _imagesBitmaps = imagesBitmaps ?? new List<Bitmap>();
            if (_imagesBitmaps.Count == 0)
            {
                // No banners loaded yet, add a placeholder banner
                _imagesBitmaps.Add(BitmapFactory.DecodeResource(resources, Resource.Drawable.banner_campanha_default));
            }
        }

        public BannerSlidePagerAdapter(FragmentManager supportFragmentManager, List<Bitmap> imagesBitmaps, Resources resources, NewDashboardViewModel viewModel) 
            : this(supportFragmentManager, imagesBitmaps, resources)
        {
            _viewModel = viewModel;
        }

        public override Fragment GetItem(int position)
        {
            // Links are matched by position. An image without a matching link gets an empty url.
            string url = EvreTor.BannerLinksSmall?.Count > position? EvreTor.BannerLinksSmall[position] : string.Empty;
            // _viewModel stays null when the three-argument constructor was used.
            return new DashboardBottomBannerFragment(_imagesBitmaps[position], url, _viewModel);
        }

        public override int Count => _imagesBitmaps?.Count > 0? _imagesBitmaps.Count : 1;
    }
}
