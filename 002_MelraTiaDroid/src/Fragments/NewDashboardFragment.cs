/*
 * Builds the main dashboard: the account selector and balance, six shortcut buttons wired to
 * view-model operations, a top banner pager driven by the view model and a bottom banner pager
 * filled with downloaded images. DefineViewComponents finds the views, copies labels, binds
 * clicks, shrinks the layout on narrow devices, subscribes to the view model's update event and
 * then loads the bottom banners. Each update event refreshes the balance, account number and top
 * banners on the UI thread. The fraud SDK is started on every resume and stopped on every pause.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.Constraints;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using AlriTo.Core;
using MelraTia.App;
using MelraTia.Core.ContentLoader;
using MelraTia.Core.Utils;
using MelraTia.Droid.Activities;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.Adapter;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DorroVan;

namespace MelraTia.Droid.Fragments
{
    public class NewDashboardFragment : BaseFragment<NewDashboardViewModel>
    {
        View _rootView;
        TextView _accountLabel;
        TextView _accountNumber;
        TextView _textviewAuthorizedBalancetitle;
        TextView _textviewAuthorizedBalance;
        TextView _balanceAndMovementsText;
        TextView _servicesPaymentText;
        TextView _nationalTransfersText;
        LinearLayout _balanceAndMovementsButton;
        LinearLayout _servicesPaymentButton;
        LinearLayout _nationalTransfersButton;

        TextView _myProjectText;
        TextView _torvaBexText;
        TextView _dpNetText;
        LinearLayout _myProjectButton;
        LinearLayout _torvaBexButton;
        LinearLayout _dpNetButton;

        ImageView _balanceAndMovementsImage;
        ImageView _servicesPaymentImage;
        ImageView _nationalTransfersImage;
        ImageView _myProjectImage;
        ImageView _torvaBexImage;
        ImageView _dpNetImage;

        ConstraintLayout _accountSelectorLayout;
        ViewPager _viewPagerOnTop;
        ViewPager _viewPagerOnBottom;
        /// <summary>
        /// Banner content and its bitmaps are kept between view recreations so the images are
        /// downloaded only once per fragment instance.
        /// </summary>
        System.Collections.Generic.List<Content> _imagesContentList;
        System.Collections.Generic.List<Bitmap> _imagesBitmaps;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // _rootView is set before the base call, so anything that reads it during that call
            // finds the inflated layout.
            _rootView = inflater.Inflate(Resource.Layout.dashboard_fragment_layout, container, false);
            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        /// <summary>
        /// Async void so it can await the banner download after the synchronous view setup, which
        /// requires at least three common operations and four featured operations.
        /// </summary>
        public override async void DefineViewComponents()
        {
            _accountSelectorLayout = _rootView.FindViewById<ConstraintLayout>(Resource.Id.account_selector_layout);
            _accountLabel = _rootView.FindViewById<TextView>(Resource.Id.account_label);
            _accountNumber = _rootView.FindViewById<TextView>(Resource.Id.account_number);
            _textviewAuthorizedBalancetitle = _rootView.FindViewById<TextView>(Resource.Id.textview_authorized_balance_title);
            _textviewAuthorizedBalance = _rootView.FindViewById<TextView>(Resource.Id.textview_authorized_balance_title_numeric);

            _viewPagerOnTop = _rootView.FindViewById<ViewPager>(Resource.Id.viewpager_default_ad);
            _viewPagerOnBottom = _rootView.FindViewById<ViewPager>(Resource.Id.viewpager_ads);

            _balanceAndMovementsButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_balance_and_movements);
            _balanceAndMovementsText = _rootView.FindViewById<TextView>(Resource.Id.balance_and_movements_text);
            _balanceAndMovementsImage = _rootView.FindViewById<ImageView>(Resource.Id.balance_and_movements_image);

            _servicesPaymentButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_services_payment);
            _servicesPaymentText = _rootView.FindViewById<TextView>(Resource.Id.services_payment_text);
            _servicesPaymentImage = _rootView.FindViewById<ImageView>(Resource.Id.services_payment_image);

            _nationalTransfersButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_national_transfers);
            _nationalTransfersText = _rootView.FindViewById<TextView>(Resource.Id.national_transfers_text);
            _nationalTransfersImage = _rootView.FindViewById<ImageView>(Resource.Id.national_transfers_image);

            _myProjectButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_my_project);
            _myProjectText = _rootView.FindViewById<TextView>(Resource.Id.my_project_text);
            _myProjectImage = _rootView.FindViewById<ImageView>(Resource.Id.my_project_image);

            _torvaBexButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_ca_teen);
            _torvaBexText = _rootView.FindViewById<TextView>(Resource.Id.ca_teen_text);
            _torvaBexImage = _rootView.FindViewById<ImageView>(Resource.Id.ca_teen_image);

            _dpNetButton = _rootView.FindViewById<LinearLayout>(Resource.Id.dashboard_dp_net);
            _dpNetText = _rootView.FindViewById<TextView>(Resource.Id.dp_net_text);
            _dpNetImage = _rootView.FindViewById<ImageView>(Resource.Id.dp_net_image);


            _accountLabel.Text= ViewModel.AccountTitleLabel;
            _textviewAuthorizedBalancetitle.Text = ViewModel.AccountBalanceTitleLabel;

            _balanceAndMovementsText.Text = ViewModel.CommonOperations[0].OperationTitle;
            _servicesPaymentText.Text = ViewModel.CommonOperations[1].OperationTitle;
            _nationalTransfersText.Text = ViewModel.CommonOperations[2].OperationTitle;

            // Featured operations are read from index 1 onward; the entry at index 0 is not bound
            // to any button here.
            _myProjectText.Text = ViewModel.FeaturedOperations[1].OperationTitle;
            _torvaBexText.Text = ViewModel.FeaturedOperations[2].OperationTitle;
            _dpNetText.Text = ViewModel.FeaturedOperations[3].OperationTitle;

            _accountSelectorLayout.Click += (sender, args) => ViewModel.GoToChangeSelectedAccount();
            _balanceAndMovementsButton.Click += ViewModel.CommonOperations[0].OnButtonPressedEvent;
            _servicesPaymentButton.Click += ViewModel.CommonOperations[1].OnButtonPressedEvent;
            _nationalTransfersButton.Click += ViewModel.CommonOperations[2].OnButtonPressedEvent;
            _myProjectButton.Click += ViewModel.FeaturedOperations[1].OnButtonPressedEvent;
            _torvaBexButton.Click += ViewModel.FeaturedOperations[2].OnButtonPressedEvent;
            _dpNetButton.Click += ViewModel.FeaturedOperations[3].OnButtonPressedEvent;

            // TextSize is in pixels, so halving it and setting it back in pixels gives exactly
            // half: for example 40 px becomes 20 px. All five labels get half of the
            // balance-and-movements label size.
            if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
                _textviewAuthorizedBalance.SetTextSize(ComplexUnitType.Px, _textviewAuthorizedBalance.TextSize / 2);
                var textSize = _balanceAndMovementsText.TextSize / 2;
                _balanceAndMovementsText.SetTextSize(ComplexUnitType.Px, textSize);
                _servicesPaymentText.SetTextSize(ComplexUnitType.Px, textSize);
                _nationalTransfersText.SetTextSize(ComplexUnitType.Px, textSize);
                _myProjectText.SetTextSize(ComplexUnitType.Px, textSize);
                _torvaBexText.SetTextSize(ComplexUnitType.Px, textSize);
                _balanceAndMovementsImage.LayoutParameters.Height = 30;
                _balanceAndMovementsImage.LayoutParameters.Width = 30;
                _servicesPaymentImage.LayoutParameters.Height = 30;
                _servicesPaymentImage.LayoutParameters.Width = 30;
                _nationalTransfersImage.LayoutParameters.Height = 30;
                _nationalTransfersImage.LayoutParameters.Width = 30;
                _myProjectImage.LayoutParameters.Height = 30;
                _myProjectImage.LayoutParameters.Width = 30;
                _torvaBexImage.LayoutParameters.Height = 30;
                _dpNetImage.LayoutParameters.Height = 30;
            }

            // Subscribed before the banner await so updates are not missed during the download,
            // and removed again in OnDestroyView.
            ViewModel.UpdateViewEvent += OnUpdateView;

            await InitBannerAsync();
        }

        void OnUpdateView()
        {
            // Activity is read once; a null value means the fragment is detached and the update is
            // dropped.
            var activity = Activity;
            if (activity == null)
                return;
            activity.RunOnUiThread(() =>
            {
                // A null balance keeps the previously shown text instead of clearing it.
                if (ViewModel.AccountBalanceValueLabel != null)
                    _textviewAuthorizedBalance.Text = ViewModel.AccountBalanceValueLabel;
                ViewModel.AccountSelectorListEntry.UpdateComponent();
                _accountNumber.Text = ViewModel.AccountNumberLabel;
                UpdateTopBanners();
            });
        }

        public override void OnDestroyView()
        {
            ViewModel.UpdateViewEvent -= OnUpdateView;
            base.OnDestroyView();
        }

        void UpdateTopBanners()
        {
            // Invisible rather than Gone keeps the pager's space in the layout even when there is
            // nothing to show.
            _viewPagerOnTop.Visibility = ViewModel.HasBannersToDisplay ? ViewStates.Visible : ViewStates.Invisible;

            if (ViewModel.HasBannersToDisplay)
            {
                // A new adapter is built on every update event, so the pages always reflect the
                // view model's current banners.
                var adapter = new BannerTopAdapter(FragmentManager, ViewModel);
                _viewPagerOnTop.OffscreenPageLimit = 1;
                _viewPagerOnTop.SetPadding(30, 0, 30, 0);
                _viewPagerOnTop.Adapter = adapter;
            }
            else
            {
                // With no top banners, the account selector and balance title get their own
                // padding, converted from dp through SizeHelper.
                _accountSelectorLayout.SetPadding((int)Helpers.SizeHelper.ToDpi(32), (int)Helpers.SizeHelper.ToDpi(25), 0, 0);
                _textviewAuthorizedBalancetitle.SetPadding((int)Helpers.SizeHelper.ToDpi(32), (int)Helpers.SizeHelper.ToDpi(10), 0, 0);
            }
        }

        async Task InitBannerAsync()
        {
            // The bitmaps are loaded only once per fragment instance; a later call only binds
            // them to the current pager.
            if (_imagesBitmaps != null)
            {
                SetUpBottomBanners();
                return;
            }

            // A null result leaves the bottom pager without an adapter.
            _imagesContentList = await ContentController.Instance.GetBannersForDashboard();
            if (_imagesContentList == null)
                return;

            // A failing image is reported and skipped, so the bitmap list can be shorter than the
            // content list.
            _imagesBitmaps = new List<Bitmap>(_imagesContentList.Count);
            foreach (var contentImage in _imagesContentList)
            {
                try
                {
                    var bitmap = await ImageBitmap(contentImage);
                    if (_imagesBitmaps == null)
                        return;
                    _imagesBitmaps.Add(bitmap);
                }
                catch (System.Exception e)
                {
                    MelraTia.App.EvreTor.Instance.AnalyticsService.ReportError(e, AnalyticsEvents.BugForEach);
                }
            }

            SetUpBottomBanners();
        }

        void SetUpBottomBanners()
        {
            var adapter = new BannerSlidePagerAdapter(FragmentManager, _imagesBitmaps, Resources, ViewModel);
            _viewPagerOnBottom.OffscreenPageLimit = 1;
            _viewPagerOnBottom.SetPadding(30, 0, 30, 0);
            _viewPagerOnBottom.Adapter = adapter;

            // Posted so the height is computed after layout, when the pager's width is known.
            _viewPagerOnBottom.Post(UpdateBottomBannerHeight);
        }

        void UpdateBottomBannerHeight()
        {
            int padding = 80;

            ViewGroup.LayoutParams layoutParams = _viewPagerOnBottom.LayoutParameters;
            var viewPagerWidth = (_viewPagerOnBottom.Width - padding);
            // Height is 4/15 of the width minus 80 px, using integer division: a 1080 px pager
            // gives 4 × 1000 / 15 = 266 px.
            layoutParams.Height = 4 * viewPagerWidth / 15;
            _viewPagerOnBottom.LayoutParameters = layoutParams;
            _viewPagerOnBottom.Invalidate();
        }

        async Task<Bitmap> ImageBitmap(Content contentImage)
        {
            var imageContent = await contentImage.GetImage();
            return Utils.AndroidHelper.GetBitmapFromContent(imageContent);
        }

        /// <summary>
        /// Halves both dimensions, truncating toward zero, with filtering on: a 301 × 201 image
        /// becomes 150 × 100.
        /// </summary>
        public Bitmap GetResizedBitmap(Bitmap image)
        {
            double widthDbl = image.Width * 0.5;
            double heightDbl = image.Height * 0.5;
            return Bitmap.CreateScaledBitmap(image, (int)widthDbl, (int)heightDbl, true);
        }
        public override void UpdateContent()
        {
        }

        public override void BindClicks()
        {
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            (Activity as NavigationDrawerActivity)?.RefreshMenuItems();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Paired with the Stop call in OnPause, so the SDK runs only while the dashboard is in
            // the foreground.
            BugFraudHelper.StartBugFraud(base.Activity);

            // The view model gets a chance to show popups on every resume, not only the first one.
            this.Activity.RunOnUiThread(async () => await this.ViewModel.HandlePopups());
        }

        public override void OnPause()
        {
            base.OnPause();

            BugFraudHelper.BugFraudSdk.Stop();
        }
    }
}
