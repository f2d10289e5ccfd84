/*
 * Shows one bitmap as a bottom banner. When a link is present, a tap becomes a confirmation step:
 * the tap stores a browser-opening action on the dashboard view model and asks the view model to
 * show its alert. Whether the link is opened is left to the view model.
 */
using System;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MelraTia.Core;

namespace MelraTia.Droid.Fragments.Banners
{
    public class DashboardBottomBannerFragment : Fragment
    {
        private readonly Bitmap _bitmap;
        private String _urlLink;
        MelraTia.App.NewDashboardViewModel _vm;

        public DashboardBottomBannerFragment(Bitmap imagesBitmap,
            String urlLink, MelraTia.App.NewDashboardViewModel viewModel)
        {
            _bitmap = imagesBitmap;
            _urlLink = urlLink;
            _vm = viewModel;
        }

        public DashboardBottomBannerFragment()
        {
        }
        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.fragment_dashboard_bottom_banner, container, false);
            var imageView = view.FindViewById<ImageView>(Resource.Id.imageViewImageBannerBottom);

            try
            {
                imageView.SetImageBitmap(_bitmap);

                // An empty or whitespace link adds no click handler, so the image does nothing
                // when tapped.
                if (!string.IsNullOrWhiteSpace(this._urlLink)) {
                    imageView.Click += (s, a) =>
                    {
                        // The action is only stored here. It runs when something invokes
                        // BannerClickAction, and then it opens the link with an ACTION_VIEW
                        // intent.
                        _vm.BannerClickAction = () => {
                            Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(this._urlLink));
                            StartActivity(browserIntent);
                        };

                        _vm.ShowBannerClickAlert();
                        
                    };
                }

                // FitXy stretches the bitmap to fill both dimensions of the view and ignores its
                // aspect ratio.
                imageView.SetScaleType(ImageView.ScaleType.FitXy);
                imageView.RequestLayout();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }
            return view;
        }
    }
}
