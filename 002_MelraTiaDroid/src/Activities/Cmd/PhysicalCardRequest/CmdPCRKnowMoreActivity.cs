/*
 * Shows a details sheet for the selected card, with up to three sections in a ViewPager selected
 * by tab buttons. OnCreate sets the layout, then InflateTitles builds the row of tab buttons from
 * ViewModel.Sections and wires each one to a pager page. DefineViewComponents looks up the other
 * views, and SetupView sets the pager adapter and the styling applied when the page changes.
 * UpdateContent fills in the card name, description and image and replaces the adapter. Finish
 * plays the closing transition.
 */
using System;
using Android.App;
using Android.Support.V4.Content.Res;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.OS;
using MelraTia.Core.ViewModels.Cmd.PhysicalCardRequest;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.OtherComponents;
using Android.Views;
using Android.Content;
using Com.Bumptech.Glide;
using MelraTia.Droid.Helpers;
using Android.Graphics;
using MelraTia.App;
using AlriTo.Core.ViewModel;

namespace MelraTia.Droid.Activities.Cmd.PhysicalCardRequest
{
    [Activity(Label = "CmdPCRKnowMoreActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CmdPCRKnowMoreActivity : CmdBaseActivity<CmdPCRKnowMoreViewModel>
    {
        ImageView _closeIc, 
                  _cardIcon;

        TextView _cardName,
                 _cardDescription;

        public int PagerPosition { get; set; }

        ViewPager _viewPager;

        Button _advantagesBtn, 
               _securityBtn, 
               _servicesBtn;

        Button _selectCardBtn;

        View _advantagesLine,
             _securityLine,
             _servicesLine;

        ViewGroup _linearLayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout is set before base.OnCreate so that it is in place when
            // DefineViewComponents looks up views.
            SetContentView(Resource.Layout.cmd_pcr_know_more);
            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.activity_in_from_bottom, Resource.Animation.activity_out_to_right);

            // Runs after base.OnCreate and reads ViewModel.Sections, so the view model must be
            // available by this point.
            InflateTitles();
        }

        void InflateTitles()
        {
            _linearLayout = (ViewGroup)FindViewById(Resource.Id.activity_KMCRActivationOptions);

            // The view is inflated with no parent, so its layout parameters are set in code below
            // before it is added to the container.
            var titleView = LayoutInflater.From(this).Inflate(Resource.Layout.cmd_know_more_type_options, null);

            // Each visible button gets the same weight so that their sum matches the row's weight
            // of 30: one section gives 30, two give 15 each, and three keep the default of 10
            // each.
            float weight = 10;

            _advantagesBtn = titleView.FindViewById<Button>(Resource.Id.KMCRActivationOptionsAdvantages);
            _securityBtn   = titleView.FindViewById<Button>(Resource.Id.KMCRActivationOptionsSecurity);
            _servicesBtn   = titleView.FindViewById<Button>(Resource.Id.KMCRActivationOptionsServices);

            // The second and third buttons are made visible only for two or three sections, and
            // the first is never hidden here. Any other count, including zero or more than three,
            // sets no titles and leaves the weight at 10.
            switch(ViewModel.Sections.Count)
            {
                case 1:
                    _advantagesBtn.Text = ViewModel.Sections[0].Title;
                    weight = 30;
                    break;
                case 2:
                    _securityBtn.Visibility = ViewStates.Visible;
                    _advantagesBtn.Text = ViewModel.Sections[0].Title;
                    _securityBtn.Text = ViewModel.Sections[1].Title;
                    weight = 15;
                    break;
                case 3:
                    _securityBtn.Visibility = ViewStates.Visible;
                    _servicesBtn.Visibility = ViewStates.Visible;
                    _advantagesBtn.Text = ViewModel.Sections[0].Title;
                    _securityBtn.Text = ViewModel.Sections[1].Title;
                    _servicesBtn.Text = ViewModel.Sections[2].Title;
                    break;
                default:
                    break;
            }

            var param = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.WrapContent,
                ViewGroup.LayoutParams.WrapContent,
                weight);

            // All three buttons share one LayoutParams instance, so they always carry the same
            // weight.
            _advantagesBtn.LayoutParameters = param;
            _securityBtn.LayoutParameters   = param;
            _servicesBtn.LayoutParameters   = param;

            titleView.LayoutParameters = new LinearLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent,
                30);

            _linearLayout.AddView(titleView);

            // Tab taps go through SetCurrentItem, which ignores pages the adapter does not have.
            _advantagesBtn.Click += delegate
            {
                SetCurrentItem(0);
            };

            _securityBtn.Click += delegate
            {
                SetCurrentItem(1);
            };

            _servicesBtn.Click += delegate
            {
                SetCurrentItem(2);
            };
        }

        public override void DefineViewComponents()
        {
            _closeIc = FindViewById<ImageView>(Resource.Id.cmd_toolbar_nav_close);
            _cardIcon = FindViewById<ImageView>(Resource.Id.card_img);
            _cardName = FindViewById<TextView>(Resource.Id.card_name);

            _cardDescription = FindViewById<TextView>(Resource.Id.FIPCKMCR_CardDescription);
            _viewPager = FindViewById<ViewPager>(Resource.Id.FIPCKMCRActivationContent);
            _selectCardBtn = FindViewById<Button>(Resource.Id.cmd_advantage_select_btn);

            _advantagesLine = FindViewById<View>(Resource.Id.advantages_line);
            _securityLine = FindViewById<View>(Resource.Id.security_line);
            _servicesLine = FindViewById<View>(Resource.Id.services_line);

            SetupView();
        }

        public override void UpdateContent()
        {
            _cardName.Text = ViewModel.SelectedCard.AditionalName;
            _cardDescription.JustifyText();
            _cardDescription.Text = ViewModel.SelectedCard.Description;
            // "ca_default" is treated as a marker for the bundled drawable of that name, not as a
            // URL to download.
            if (ViewModel.SelectedCard.ImageURL == "ca_default")
            {
                GetDefaultCardImage();
            }
            else
            {
                Glide.With(this)
                    .AsBitmap()
                    .Load(ViewModel.SelectedCard.ImageURL)
                    .Into(_cardIcon);
            }

            // Each content update replaces the adapter set in SetupView with a new one, so the
            // pager is rebuilt from the current view model.
            SetAdapter();
        }

        void SetAdapter()
        {
            // The adapter is built even when the pager is missing; the null check only skips
            // assigning it.
            var mAdapter = new CmdKnowMoreViewPagerAdapter(
                SupportFragmentManager,
                Resources,
                this,
                ViewModel);

            if (_viewPager == null)
            {
                return;
            }
            _viewPager.Adapter = mAdapter;
        }

        void SetCurrentItem(int index)
        {
            // The page change runs on the UI thread, so callers on other threads can use this
            // method.
            RunOnUiThread(() => 
            {
                // Out-of-range requests are dropped. For example, with an adapter Count of 2,
                // index 2 from the third button returns without moving the pager.
                if (_viewPager == null || _viewPager.Adapter.Count <= index)
                {
                    return;
                }
                _viewPager.SetCurrentItem(index, true);
            });
        }

        void SetupView()
        {
            _selectCardBtn.Text = ViewModel.SelectCardButtonText;

            _closeIc.Click += delegate
            {
                ViewModel.NavigateBack();
            };

            _selectCardBtn.Click += delegate
            {
                ViewModel.NavigateNext();
            };

            var mAdapter = new CmdKnowMoreViewPagerAdapter(
                SupportFragmentManager,
                Resources,
                this,
                ViewModel);
            _viewPager.Adapter = mAdapter;

            // Marks the selected tab by showing only its underline and giving its button the
            // medium font, while the other buttons get the light one. Positions above 2 change
            // nothing.
            _viewPager.PageSelected += delegate (object sender, ViewPager.PageSelectedEventArgs args)
            {
                var lightTypeface = Typeface.Create("sans-serif-light", TypefaceStyle.Normal);
                var boldTypeface = Typeface.Create("sans-serif-medium", TypefaceStyle.Normal);

                switch (args.Position)
                {
                    case 0:
                        _advantagesLine.Visibility = ViewStates.Visible;
                        _securityLine.Visibility   = ViewStates.Invisible;
                        _servicesLine.Visibility   = ViewStates.Invisible;

                        _servicesBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        _securityBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        _advantagesBtn.SetTypeface(boldTypeface, TypefaceStyle.Normal);
                        break;
                    case 1:
                        _advantagesLine.Visibility = ViewStates.Invisible;
                        _securityLine.Visibility = ViewStates.Visible;
                        _servicesLine.Visibility = ViewStates.Invisible;

                        _servicesBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        _securityBtn.SetTypeface(boldTypeface, TypefaceStyle.Normal);
                        _advantagesBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        break;
                    case 2:
                        _advantagesLine.Visibility = ViewStates.Invisible;
                        _securityLine.Visibility = ViewStates.Invisible;
                        _servicesLine.Visibility = ViewStates.Visible;

                        _servicesBtn.SetTypeface(boldTypeface, TypefaceStyle.Normal);
                        _securityBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        _advantagesBtn.SetTypeface(lightTypeface, TypefaceStyle.Normal);
                        break;
                    default:
                        break;
                }
            };

            // Starts on the first section; like the tab buttons, this call goes through the range
            // check in SetCurrentItem.
            SetCurrentItem(0);
        }

        void GetDefaultCardImage()
        {
            // Looks up the drawable by name at runtime. GetIdentifier returns 0 when no drawable
            // of that name exists.
            int resourceId = Resources.GetIdentifier("ca_default", "drawable", PackageName);
            Android.Graphics.Drawables.Drawable drawable = ResourcesCompat.GetDrawable(Resources, resourceId, null);
            _cardIcon.SetImageDrawable(drawable);
        }

        /// <summary>
        /// The transition is set right after base.Finish, which is where Android applies an
        /// override to the closing animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.activity_in_none, Resource.Animation.activity_out_to_bottom);
        }
    }
}
