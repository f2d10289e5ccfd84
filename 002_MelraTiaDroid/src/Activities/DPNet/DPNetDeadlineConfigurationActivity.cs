/*
 * Shows the selected DP's details and, when it has more than one deadline, a stepped seek bar
 * whose positions 0..Count-1 index SelectedDP.DeadLinesNumber, with one text marker per deadline
 * above it. SetupView sets the view model's SelectedDeadlineIndex to 0 and hooks the seek bar so
 * each progress change writes that index, re-highlights the markers through UpdateMarkers and
 * calls ViewModel.UpdateElements. The markers are built lazily in OnWindowFocusChanged because
 * their positions come from the seek bar thumb's measured bounds. UpdateContent copies four
 * title/value pairs from ViewModel.InfoList into the fixed info rows.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Android.Util;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.Application.DPNet;
using MelraTia.Droid.Activities.Base;
using Console = System.Console;
using Android.Views;
using MelraTia.Core.ViewModels.DPNet;
using Android.Support.V7.Widget;
using System;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;

namespace MelraTia.Droid.Activities.DPNet
{
    [Activity(Label = "DPNetDeadlineConfigurationActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetDeadlineConfigurationActivity : DPNetBaseActivity<DPNetDeadlineConfigurationViewModel>
    {
        #region Private Fields

        private AppCompatSeekBar _liquidateAmountSeekbar;

        private ImageView _dpIcon;
        private ImageView _seekbarBackground;

        private TextView _dpName;
        private TextView _dpDeadlineConfigurationTitle;

        private TextView _dpMaximumAmountTitle;
        private TextView _dpMaximumAmount;

        private TextView _dpMinimumAmountTitle;
        private TextView _dpMinimumAmount;

        private TextView _dpTANBTitle;
        private TextView _dpTANB;

        private TextView _dpDeadlineTitle;
        private TextView _dpDeadline;

        /// <summary>
        /// One TextView per deadline, filled by SetUpMarkerByProgress; index i matches
        /// DeadLinesNumber[i] and seek bar progress i, and UpdateMarkers indexes it directly, so it
        /// must hold at least progress + 1 entries.
        /// </summary>
        private IList<TextView> _markers;
        private Button _selectDpBtn;
        private Button _closeIc;
        private Button _infoIc;

        /// <summary>
        /// Its child count doubles as the "markers already built" flag checked in
        /// OnWindowFocusChanged.
        /// </summary>
        private RelativeLayout _dealineMarkersContainer;
        private RelativeLayout _progressBarContainer;
        private LinearLayout _seekBarContainer;

        private AppCompatTextView _title;

        #endregion

        #region Protected Methods

        /// <summary>
        /// The layout is inflated before base.OnCreate, so any FindViewById made during base setup
        /// finds these views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_dpnet_deadline_configuration);
            base.OnCreate(savedInstanceState);
        }

        #endregion

        #region IBaseActivity Methods

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.dp_net__title);
            _infoIc = FindViewById<Button>(Resource.Id.dp_net_info_btn);
            _closeIc = FindViewById<Button>(Resource.Id.dp_net_close);
            _dpIcon = FindViewById<ImageView>(Resource.Id.dp_net_selected_icon);
            _dpName = FindViewById<TextView>(Resource.Id.dp_net_selected_name);
            _dpDeadlineConfigurationTitle = FindViewById<TextView>(Resource.Id.dp_net_deadline_configuration_title);
            _dpMaximumAmountTitle = FindViewById<TextView>(Resource.Id.dp_net_max_amount_title);
            _dpMaximumAmount = FindViewById<TextView>(Resource.Id.dp_net_max_amount);
            _dpMinimumAmountTitle = FindViewById<TextView>(Resource.Id.dp_net_min_amount_title);
            _dpMinimumAmount = FindViewById<TextView>(Resource.Id.dp_net_min_amount);
            _dpTANBTitle = FindViewById<TextView>(Resource.Id.dp_net_tanb_title);
            _dpTANB = FindViewById<TextView>(Resource.Id.dp_net_tanb);
            _dpDeadlineTitle = FindViewById<TextView>(Resource.Id.dp_net_deadline_title);
            _dpDeadline = FindViewById<TextView>(Resource.Id.dp_net_deadline);
            _selectDpBtn = FindViewById<Button>(Resource.Id.dp_net_select_deadline_btn);
            _seekBarContainer = FindViewById<LinearLayout>(Resource.Id.dp_net_seekbar_container);
            _liquidateAmountSeekbar = FindViewById<AppCompatSeekBar>(Resource.Id.seekbar_liquidation_amount);
            _seekbarBackground = FindViewById<ImageView>(Resource.Id.seekbar_background);

            _dealineMarkersContainer = FindViewById<RelativeLayout>(Resource.Id.dp_net_deadline_markers_container);
            _progressBarContainer = FindViewById<RelativeLayout>(Resource.Id.dp_net_progress_bar_container_deadline);

            SetupView();
        }

        /// <summary>
        /// InfoList must hold at least four tuples, read in the order maximum, minimum, TANB,
        /// deadline; Item1 fills the title and Item2 the value, and fewer than four entries throws
        /// on indexing.
        /// </summary>
        public override void UpdateContent()
        {
            _dpMaximumAmountTitle.Text = ViewModel.InfoList[0].Item1;
            _dpMinimumAmountTitle.Text = ViewModel.InfoList[1].Item1;
            _dpTANBTitle.Text = ViewModel.InfoList[2].Item1;
            _dpDeadlineTitle.Text = ViewModel.InfoList[3].Item1;

            _dpMaximumAmount.Text = ViewModel.InfoList[0].Item2;
            _dpMinimumAmount.Text = ViewModel.InfoList[1].Item2;
            _dpTANB.Text = ViewModel.InfoList[2].Item2;
            _dpDeadline.Text = ViewModel.InfoList[3].Item2;
        }

        #endregion

        #region Private Methods

        private void SetupView()
        {
            // Starts the view model at the first deadline so it agrees with the seek bar, which
            // also starts at progress 0.
            ViewModel.SelectedDeadlineIndex = 0;

            _title.Text = ViewModel.Title;

            _dpName.Text = ViewModel.Title;
            _dpDeadlineConfigurationTitle.Text = ViewModel.DPNetDeadlineConfigurationText;
            _selectDpBtn.Text = ViewModel.ContinueDPText;

            // Deposito gets the deposit icon; every other type gets the savings banner.
            var iconDrawableId = ViewModel.SelectedDP.Type == DPNetEnum.Deposito ? Resource.Drawable.ic_dpnet_deposit : Resource.Drawable.ic_dp_net_savings_banner;
            _dpIcon.SetImageDrawable(ContextCompat.GetDrawable(this, iconDrawableId));

            // Positions are 0..Count-1; for example, three deadlines give Max = 2 and stops 0, 1
            // and 2.
            if (ViewModel.SelectedDP.DeadLinesNumber.Count > 1)
            {
                _liquidateAmountSeekbar.LayoutParameters.Width = this.Resources.DisplayMetrics.WidthPixels;
                _liquidateAmountSeekbar.Min = 0;
                _liquidateAmountSeekbar.Max = ViewModel.SelectedDP.DeadLinesNumber.Count - 1;
                _liquidateAmountSeekbar.Progress = 0;

                _liquidateAmountSeekbar.ProgressChanged += (sender, args) =>
                {
                    if (args.FromUser)
                    {
                        _liquidateAmountSeekbar.Progress = args.Progress;
                    }

                    // Runs for drags and for programmatic Progress assignments alike, so the index
                    // and the highlighting follow every change of value.
                    ViewModel.SelectedDeadlineIndex = _liquidateAmountSeekbar.Progress;
                    UpdateMarkers(_liquidateAmountSeekbar.Progress);
                };

                // Syncs the view model with the initial position, because setting Progress to its
                // current value 0 raises no change event.
                ViewModel.UpdateElements(_liquidateAmountSeekbar.Progress);
            }
            else
            {
                // With a single deadline there is nothing to choose: the seek bar and its title
                // are hidden, and no progress handler is attached.
                _seekBarContainer.Visibility = ViewStates.Gone;
                _dpDeadlineConfigurationTitle.Visibility = ViewStates.Gone;
            }

            _closeIc.Click += (sender, e) => ViewModel.NavigateBack();
            _infoIc.Click += (sender, e) => ViewModel.ShowHelp();

            _selectDpBtn.Click += (sender, e) =>
            {
                ViewModel.NavigateNext();
            };

            // For Poupanca this calls UpdateElements(0) again, even when the multi-deadline branch
            // above already did so.
            if (ViewModel.SelectedDP.Type == DPNetEnum.Poupanca)
            {
                _infoIc.Visibility = ViewStates.Gone;
                ViewModel.UpdateElements(0);
            }
        }

        /// <summary>
        /// Runs when focus is gained and when it is lost; the empty-container check, not hasFocus,
        /// makes the markers get built only once, after the seek bar has been laid out.
        /// </summary>
        public override void OnWindowFocusChanged(bool hasFocus)
        {
            base.OnWindowFocusChanged(hasFocus);

            if (_dealineMarkersContainer.ChildCount == 0)
            {
                SetUpMarkerByProgress();
            }
        }

        /// <summary>
        /// Creates a TextView per deadline (Id = index, text = the deadline number) and then
        /// positions each one against the thumb's intrinsic width and bounds, read once before the
        /// loop.
        /// </summary>
        private void SetUpMarkerByProgress()
        {
            var fontLegend = Typeface.Create("sans-serif-light", TypefaceStyle.Normal);
            var regularFont = Typeface.Create("sans-serif-medium", TypefaceStyle.Normal);

            var dayLinesNumber = ViewModel.SelectedDP.DeadLinesNumber.Count;
            var thumbWidth = _liquidateAmountSeekbar.Thumb.IntrinsicWidth;
            var thumbBounds = _liquidateAmountSeekbar.Thumb.Bounds;

            _markers = new List<TextView>();

            for (int i = 0; i < dayLinesNumber; i++)
            {
                var textView = new TextView(this)
                {
                    Id = i,
                    Text = ViewModel.SelectedDP.DeadLinesNumber[i].ToString(),
                    TextSize = 12,
                    Typeface = fontLegend
                };

                _markers.Add(textView);
            }

            // Each Progress assignment that changes the value raises ProgressChanged, so
            // UpdateMarkers and UpdateElements run during layout; the first loop has already
            // filled _markers, so those calls index a full list.
            for (int i = 0; i < dayLinesNumber; i++)
            {
                _liquidateAmountSeekbar.Progress = i;
                _markers[i].Measure(0, 0);
                var textWidth = _markers[i].MeasuredWidth;

                // The first marker starts highlighted at 16 and is shifted right by a quarter of
                // the thumb width; for example, thumb left 100 and width 40 give X = 110.
                if (i == 0 && _liquidateAmountSeekbar.Progress == 0)
                {
                    _markers[i].TextSize = 16;
                    _markers[i].Typeface = regularFont;
                    _markers[i].SetX(thumbBounds.Left + (thumbWidth / 4));
                }
                else if (i == dayLinesNumber - 1 && _liquidateAmountSeekbar.Progress == dayLinesNumber - 1)
                {
                    _markers[i].SetX(thumbBounds.Right - textWidth);
                }
                else if (i > 0 && i < dayLinesNumber - 1)
                {
                    // Middle markers with one or two characters get the quarter-thumb offset (for
                    // example "12" at 110 in the case above), while longer text such as "365"
                    // starts at the thumb's left edge, 100.
                    if (_markers[i].Text.Length < 3)
                    {
                        _markers[i].SetX(thumbBounds.Left + (thumbWidth / 4));
                    }
                    else
                    {
                        _markers[i].SetX(thumbBounds.Left);
                    }
                }

                // Once the first child is added, the container is no longer empty, so later focus
                // changes skip this method.
                _dealineMarkersContainer.AddView(_markers[i], i);
            }

            // Returns to the first deadline; for multi-deadline products the resulting change
            // event restores index 0 and the first marker's highlight.
            _liquidateAmountSeekbar.Progress = 0;
        }

        /// <summary>
        /// Leaves every marker at 12sp light and the marker at progress at 16sp medium; the
        /// highlight lines run on every pass, and the final state is the same.
        /// </summary>
        private void UpdateMarkers(int progress)
        {
            var fontLegend = Typeface.Create("sans-serif-light", TypefaceStyle.Normal);
            var regularFont = Typeface.Create("sans-serif-medium", TypefaceStyle.Normal);

            for (int i = 0; i < ViewModel.SelectedDP.DeadLinesNumber.Count; i++)
            {
                _markers[i].SetTextSize(ComplexUnitType.Sp, 12);
                _markers[i].SetTypeface(fontLegend, TypefaceStyle.Normal);

                _markers[progress].SetTextSize(ComplexUnitType.Sp, 16);
                _markers[progress].SetTypeface(regularFont, TypefaceStyle.Normal);
            }

            // Passes the chosen index on to the view model once the marker styling is updated.
            ViewModel.UpdateElements(progress);
        }
        #endregion
    }
}
