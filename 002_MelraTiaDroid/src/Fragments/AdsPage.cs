/*
 * Shows one advertising banner image and, when the banner has a link, opens it through a
 * confirmation step owned by the hosting activity's view model. The caller hands over the bitmap
 * and link through SetAdsPage before the view is created, and OnCreateView binds them to the
 * inflated image.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Activities;

namespace MelraTia.Droid.Fragments
{
	public class AdsPage : Fragment
	{
		Bitmap _bitmap;
		string _urlLink;
	    public AdsPage()
		{
		}

		/// <summary>
		/// Only stores the values, so it has to run before OnCreateView to have any effect on the
		/// shown image.
		/// </summary>
		public void SetAdsPage(Bitmap imagesBitmap, string urlLink)
		{
			_bitmap = imagesBitmap;
			_urlLink = urlLink;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);
			var view = inflater.Inflate(Resource.Layout.page_ad, container, false) as ViewGroup;
			ImageView image = view.FindViewById<ImageView>(Resource.Id.page_ad_image);
			try
			{
				image.SetImageBitmap(_bitmap);
				if (!string.IsNullOrWhiteSpace(_urlLink))
				{
					// The click does not open the link itself: it stores the open-link action on
					// the host's view model and asks that view model to show an alert, so the
					// browser intent runs only if the view model later invokes BannerClickAction.
					image.Click += (s, a) =>
					{
							(Context as AdsActivity).ViewModel.BannerClickAction = new Action(() =>
							{
								var uri = Android.Net.Uri.Parse(_urlLink);

    								var intent = new Intent(Intent.ActionView, uri);
    								StartActivity(intent);
							});
							(Context as AdsActivity).ViewModel.ShowBannerClickAlert();
					};
				}
				image.SetScaleType(ImageView.ScaleType.CenterCrop);
				image.RequestLayout();
			}
			catch(Exception e)
			{
				// Any failure while binding the image is only logged, and the inflated view is
				// still returned.
				System.Diagnostics.Debug.WriteLine(e.StackTrace);
			}

			return view;
		}
	}
}
