/*
 * Shows a start screen with a paged banner carousel above a row of buttons bound to the view
 * model. On the first resume, banner contents are fetched and turned into bitmaps.
 * ScreenSlidePagerAdapter pages through them and shows a bundled image when there are none. With
 * two or more pages, a dot indicator fragment is added and a 4-second timer moves the pager on,
 * wrapping from the last page to the first. OnPause stops the timer, and OnStop and OnDestroy drop
 * the bitmap list so that the next OnResume loads it again. Back closes the whole task only when
 * pressed twice within three seconds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using AlriTo.Core;
using MelraTia.App;
using MelraTia.Core.ContentLoader;
using MelraTia.Droid.Fragments;
using MelraTia.Droid.Utils;
using DorroVan;
using Timer = System.Timers.Timer;

namespace MelraTia.Droid.Activities
{
    [Activity]
    public class AdsActivity : BaseFragmentActivity<AdsViewModel>
    {
        /// <summary>
        /// Compared with the display density factor in UpdateContent: the computed button sizes are
        /// applied only on screens whose density is above 3.
        /// </summary>
        const int HEIGHT_INSTANCE = 3;

        private TextView _versionTextView;
        private TextView _processIDTextView;
        private ViewPager _mPager;
        private Timer _timer;
        List<Content> _imagesContentList;
        /// <summary>
        /// Filled in the same order as _imagesContentList. Null means "not loaded", which is the
        /// condition OnResume uses to fetch the banners again.
        /// </summary>
        List<Bitmap> _imagesBitmaps;

        private DotIndicatorFragment _dotIndicatorFragment;
        private RelativeLayout _bottomContainer;
        private Button _cmdButton;

        /// <summary>
        /// Set by the first back press and cleared by a 3-second timer, so only a second press
        /// inside that window closes the task.
        /// </summary>
        bool _exit;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The window feature is requested before the content view is set, and base.OnCreate
            // runs after it because the base calls DefineViewComponents and UpdateContent, which
            // look up views in this layout.
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_ads);

            base.OnCreate(savedInstanceState);

            // The labels under the buttons follow the texts the view model reads again on each
            // appearance.
            ViewModel.UpdateViewEvent += () => RunOnUiThread(UpdateTexts);

            ViewModel.CheckForPendingDeeplink();
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // _cmdButton is assigned in UpdateContent, which base.OnCreate has already run.
            // Setting a zero height collapses the open-account button for a logged user in PROD.
            if (ViewModel.IsEnviromentPROD && ViewModel.IsLogged)
                _cmdButton.LayoutParameters.Height = 0;

            _mPager = FindViewById<ViewPager>(Resource.Id.pager);
            // Keeps two pages on each side of the current one alive in the pager.
            _mPager.OffscreenPageLimit = 2;

            // Stays 0 when the bitmaps are already loaded or no content came back, so control
            // takes the early-return branch below.
            var numberOfPages = 0;

            if (_imagesBitmaps == null)
            {
                // OnResume is async void, so everything after this await runs once the fetch
                // completes, while the activity is already on screen.
                _imagesContentList = await ContentController.Instance.GetBannersForAds();

                if (_imagesContentList != null)
                {
                    _imagesBitmaps = new List<Bitmap>(_imagesContentList.Count);

                    foreach (var contentImage in _imagesContentList)
                    {
                        var imageBitmap = await ImageBitmap(contentImage);

                        try
                        {
                            // If OnStop or OnDestroy set the list to null while an image was being
                            // awaited, the null-conditional call skips the add.
                            _imagesBitmaps?.Add(imageBitmap);
                        }
                        catch (Exception e)
                        {
                            System.Diagnostics.Debug.WriteLine("Exception Caught OnResume: " + e.Message);
                            EvreTor.Instance.AnalyticsService.ReportError(e, Core.Utils.AnalyticsEvents.BugForEach);
                        }
                    }

                    // An empty content list gives an adapter with the single default banner, so
                    // its count is 1 and neither dots nor a timer are set up.
                    var ksadapter = new ScreenSlidePagerAdapter(SupportFragmentManager, _imagesBitmaps, Resources);

                    _mPager.Adapter = ksadapter;
                    numberOfPages = ksadapter.Count;

                    // This handler is attached once per load and moves the indicator dot whenever
                    // the user swipes.
                    _mPager.PageSelected += (sender, args) => UpdateSelectedIndicatorDot(args.Position);
                }
            }

            // When the bitmaps were already loaded on an earlier resume, numberOfPages is 0. If
            // the pager still holds two or more pages, the existing timer is restarted instead of
            // a new one being created.
            if (numberOfPages < 2)
            {
                if (_mPager.Adapter?.Count >= 2)
                    _timer?.Start();
                return;
            }

            AddDotIndicatorView(numberOfPages);

            SetCurrentItem(0);

            // A new 4-second timer is created on each full load. Its Elapsed event fires on a
            // thread-pool thread, not the UI thread.
            _timer = new Timer(4000);
            _timer.Elapsed += (sender, args) =>
            {
                // Wraps around: with 3 pages, current item 2 gives 0, and current item 1 gives 2.
                var nextIndex = _mPager.CurrentItem == numberOfPages - 1
                    ? 0
                    : _mPager.CurrentItem + 1;

                // SetCurrentItem posts to the UI thread, which is needed because this handler runs
                // on a timer thread.
                SetCurrentItem(nextIndex);

                if (_timer == null)
                    return;
                // Stopping and starting again restarts the full 4-second interval from this tick.
                _timer.Stop();
                _timer.Start();
            };
            _timer?.Start();

            UpdateTexts();
        }

        protected override void OnPause()
        {
            base.OnPause();

            StopTimer();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            _dotIndicatorFragment = null;

            // With no bitmaps loaded, the method returns here before StopTimer is reached.
            if (_imagesBitmaps == null)
                return;

            // The entries are cleared and the list is dropped, so the next OnResume sees null and
            // fetches the banners again.
            for (var i = 0; i < _imagesBitmaps.Count; i++)
                _imagesBitmaps[i] = null;

            _imagesBitmaps = null;

            StopTimer();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Same teardown as OnDestroy. After a stop and restart, OnResume rebuilds the adapter,
            // the dots and the timer.
            _dotIndicatorFragment = null;

            if (_imagesBitmaps == null)
                return;

            for (var i = 0; i < _imagesBitmaps.Count; i++)
                _imagesBitmaps[i] = null;

            _imagesBitmaps = null;

            StopTimer();
        }

        public void StopTimer() => _timer?.Stop();

        /// <summary>
        /// Clears the container first so that a reload does not stack a second indicator.
        /// CommitAllowingStateLoss lets the transaction go through even though it runs after an
        /// await in OnResume.
        /// </summary>
        void AddDotIndicatorView(int numberOfItems)
        {
            var container = FindViewById(Resource.Id.fragmentDotIndicator) as LinearLayout;
            container.RemoveAllViews();
            container.Invalidate();

            var transaction = SupportFragmentManager.BeginTransaction();

            _dotIndicatorFragment = new DotIndicatorFragment();
            _dotIndicatorFragment.SetNumberOfItems(numberOfItems, false, false);
            transaction.Add(container.Id, _dotIndicatorFragment);
            transaction.CommitAllowingStateLoss();
        }

        /// <summary>
        /// The fragment is null after OnStop or OnDestroy, and then the call is skipped. The
        /// indicator is given the page position plus one.
        /// </summary>
        void UpdateSelectedIndicatorDot(int selectedIndex) => _dotIndicatorFragment?.UpdateSelectedItem(selectedIndex + 1);

        /// <summary>
        /// Awaits the content's image and converts it with AndroidHelper.GetBitmapFromContent.
        /// </summary>
        private async Task<Bitmap> ImageBitmap(Content contentImage) =>
            AndroidHelper.GetBitmapFromContent(await contentImage.GetImage());

        // DefineViewComponents ===========================================================================
        public override void DefineViewComponents()
        {
            _versionTextView = FindViewById<TextView>(Resource.Id.versionTextView);
            _bottomContainer = FindViewById<RelativeLayout>(Resource.Id.initialOptionsContainer);
            _processIDTextView = FindViewById<TextView>(Resource.Id.txtProcessID);

            // Tapping the process ID copies its text to the clipboard and shows an alert repeating
            // the copied text.
            _processIDTextView.Click += (sender, e) =>
            {
                var clipboard = GetSystemService(ClipboardService) as ClipboardManager;
                clipboard.Text = _processIDTextView.Text;
                ViewModel.AlertsService.ShowAlert(string.Empty, "Texto copiado!\n" + clipboard.Text, "Ok", null, true);
            };

            // The process ID label is visible only outside PROD.
            _processIDTextView.Visibility = ViewModel.IsEnviromentPROD ? ViewStates.Gone : ViewStates.Visible;
        }

        // UpdateContent ==================================================================================
        public override void UpdateContent()
        {
            //Button Map button
            var bankBMapButton = FindViewById<Button>(Resource.Id.bankBMapButton);
            //Button contacts button
            var myContactsButton = FindViewById<Button>(Resource.Id.myContactsButton);
            //Button Mobile button
            var myMobileButton = FindViewById<Button>(Resource.Id.myMobileButton);
            //Button Open Account button
            _cmdButton = FindViewById<Button>(Resource.Id.cmdaberconta);

            // Worked example at 1080 px wide: 1080 - 180 = 900, so buttons are 150 × 150, the
            // account button is 900 / 8 = 112 high (integer division), and the bottom container is
            // (int)(626.4) = 626 high.
            var screenWidth = Resources.DisplayMetrics.WidthPixels;
            var buttonWidth = (screenWidth - screenWidth / 6) / 6;
            var accountButtonWidth = (screenWidth - screenWidth / 6) / 8;
            var dens = Resources.DisplayMetrics.Density;
            var buttonHeight = (screenWidth - screenWidth / 6) / 6;
            var layoutbottomLayout = _bottomContainer.LayoutParameters;
            layoutbottomLayout.Height = (int)(screenWidth * .58);
            _bottomContainer.LayoutParameters = layoutbottomLayout;

            // On densities of 3 or lower, the sizes from the layout file are kept.
            if (dens > HEIGHT_INSTANCE)
            {
                bankBMapButton.LayoutParameters.Width = buttonWidth;
                bankBMapButton.LayoutParameters.Height = buttonHeight;
                myContactsButton.LayoutParameters.Width = buttonWidth;
                myContactsButton.LayoutParameters.Height = buttonHeight;
                myMobileButton.LayoutParameters.Width = buttonWidth;
                myMobileButton.LayoutParameters.Height = buttonHeight;
                _cmdButton.LayoutParameters.Height = accountButtonWidth;
            }

            //Map button
            var mapButton = FindViewById<Button>(Resource.Id.bankBMapButton);
            ComponentBinder.Bind(mapButton, ViewModel.BankBranchsMapButton);

            var contactsButton = FindViewById<Button>(Resource.Id.myContactsButton);
            ComponentBinder.Bind(contactsButton, ViewModel.ContactsButton);

            var mobileButton = FindViewById<Button>(Resource.Id.myMobileButton);
            ComponentBinder.Bind(mobileButton, ViewModel.LoginButton);

            var openAccountBtn = FindViewById<Button>(Resource.Id.cmdaberconta);
            ComponentBinder.Bind(openAccountBtn, ViewModel.AccountOpeningButton);

            // The text labels under the buttons are separate views and are filled here after
            // binding.
            UpdateTexts();

            if (ViewModel.AppVersionEntryDetail != null && ViewModel.AppVersionEntryDetail.DetailLabel != null)
                ComponentBinder.Bind(_versionTextView, ViewModel.AppVersionEntryDetail.DetailLabel);
        }

        /// <summary>
        /// Reached from OnResume, UpdateContent and the view model's UpdateViewEvent. It copies the
        /// button texts into their labels and rebinds the process ID when the view model has one.
        /// </summary>
        void UpdateTexts()
        {
            FindViewById<TextView>(Resource.Id.bankBMapText).Text = ViewModel.BankBranchsMapButton.Text;
            FindViewById<TextView>(Resource.Id.myContactsText).Text = ViewModel.ContactsButton.Text;
            FindViewById<TextView>(Resource.Id.myMobileText).Text = ViewModel.LoginButton.Text;

            if (ViewModel.ProcessIDEntryDetail != null && ViewModel.ProcessIDEntryDetail.DetailLabel != null)
                ComponentBinder.Bind(_processIDTextView, ViewModel.ProcessIDEntryDetail.DetailLabel);
        }

        /// <summary>
        /// Runs on the UI thread and ignores a null pager or an index beyond the adapter's page
        /// count.
        /// </summary>
        void SetCurrentItem(int index)
        {
            RunOnUiThread(() =>
            {
                if (_mPager == null || _mPager.Adapter.Count <= index)
                    return;

                _mPager.SetCurrentItem(index, true);
                UpdateSelectedIndicatorDot(index);
            });
        }

        public override void OnBackPressed()
        {
            if (_exit)
            {
                EvreTor.Instance.AnalyticsService.BackPressed(ViewModel.AnalyticsScreenName);
                // FinishAffinity closes every activity in this task, not only this screen.
                FinishAffinity();
            }
            else
            {
                Toast.MakeText(
                    this,
                    EvreTor.Instance.LanguageService["Control_Label_lblConfirmarSair", "Pressione novamente para sair", Core.Language.TextResource.CONTROLS],
                    ToastLength.Short
                ).Show();

                _exit = true;

                // Each first press creates its own 3-second timer, which clears the flag and stops
                // itself on its first tick.
                var timer = new Timer(3000);
                timer.Elapsed += (sender, args) =>
                {
                    _exit = false;
                    timer.Stop();
                };
                timer.Start();
            }
        }
    }

    /// <summary>
    /// Pages are built from the bitmap list given to the constructor. A null or empty list gets
    /// the default banner.
    /// </summary>
    public class ScreenSlidePagerAdapter : FragmentPagerAdapter
    {
        /// <summary>
        /// Never null after construction, and never empty, since the constructor adds the default
        /// banner to an empty list.
        /// </summary>
        private readonly List<Bitmap> _imagesBitmaps;

        public ScreenSlidePagerAdapter(Android.Support.V4.App.FragmentManager supportFragmentManager, List<Bitmap> imagesBitmaps, Resources resources) :
            base(supportFragmentManager)
        {
            _imagesBitmaps = imagesBitmaps ?? new List<Bitmap>();

            // A null list is replaced by an empty one, and an empty list is filled with the default
            // banner.
            if (_imagesBitmaps == null || _imagesBitmaps.Count != 0)
                return;

            _imagesBitmaps.Add(
                BitmapFactory.DecodeResource(
                    resources,
                    Resource.Drawable.image_ads
                )
            );
        }

        /// <summary>
        /// The banner link is taken from EvreTor.BannerLinks at the same position when that list
        /// has entries; otherwise the page gets an empty string.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            var link = EvreTor.BannerLinks?.Count > 0
                ? EvreTor.BannerLinks[position]
                : string.Empty;

            var adsPage = new AdsPage();
            adsPage.SetAdsPage(_imagesBitmaps[position], link);

            return adsPage;
        }

        /// <summary>
        /// Because the constructor always leaves at least one bitmap, this equals the list's count,
        /// and the fallback of 1 matches the default page.
        /// </summary>
        public override int Count => _imagesBitmaps?.Count > 0
            ? _imagesBitmaps.Count
            : 1;
    }
}
