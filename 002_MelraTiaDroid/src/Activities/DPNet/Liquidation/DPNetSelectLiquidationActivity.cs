/*
 * Offers a choice between partial and total liquidation, routing each option's layout click, the
 * close button and the info button to view model navigation or help. When CanPartialLiquidation is
 * false, the partial option is made non-clickable and its children are dimmed. All texts are set
 * once in SetupView, and UpdateContent refreshes nothing.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using AlriTo.Core.ViewModel;
using MelraTia.App;
using MelraTia.Core.ViewModels.DPNet.Liquidation;
using MelraTia.Droid.Activities.Base;
using Console = System.Console;
using Android.Views;
using MelraTia.Core.Application.DPNet;
using Android.Support.V7.Widget;
using MelraTia.Core.ViewModels.DPNet;
using System;

namespace MelraTia.Droid.Activities.DPNet.Liquidation
{
    [Activity(Label = "DPNetSelectLiquidationActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetSelectLiquidationActivity : DPNetBaseActivity<DPNetSelectLiquidationViewModel>
    {
        #region Private Fields

        private Button _backButton;
        private Button _infoButton;
        private TextView _topInfo;
        private TextView _partial;
        private TextView _total;
        private LinearLayout _partialLayout;
        private LinearLayout _totalLayout;
        private AppCompatTextView _title;

        #endregion

        #region Protected Methods

        /// <summary>
        /// The layout is inflated before base.OnCreate, so any FindViewById made during base setup
        /// finds these views.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.activity_dpnet_select_liquidation);
            base.OnCreate(savedInstanceState);
        }

        #endregion

        #region IBaseActivity Methods

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<Button>(Resource.Id.dp_net_close);
            _infoButton = FindViewById<Button>(Resource.Id.dp_net_info_btn);
            _title = FindViewById<AppCompatTextView>(Resource.Id.dp_net__title);
            _topInfo = FindViewById<TextView>(Resource.Id.dp_net_select_liquidation_info_topinfo);
            _partial = FindViewById<TextView>(Resource.Id.dp_net_select_liquidation_partial);
            _total = FindViewById<TextView>(Resource.Id.dp_net_select_liquidation_total);
            _totalLayout = FindViewById<LinearLayout>(Resource.Id.dp_net_select_liquidation_total_layout);
            _partialLayout = FindViewById<LinearLayout>(Resource.Id.dp_net_select_liquidation_partial_layout);

            SetupView();
        }

        private void SetupView()
        {
            _title.Text = ViewModel.Title;
            _topInfo.Text = ViewModel.Description;
            _partial.Text = ViewModel.LiquidatePartialButtonText;
            _total.Text = ViewModel.LiquidateTotalButtonText;

            _totalLayout.Click += (sender, e) => ViewModel.NavigateTotalLiquidation();
            _partialLayout.Click += (sender, e) => ViewModel.NavigatePartialLiquidation();
            _backButton.Click += (sender, e) => ViewModel.NavigateBack();
            _infoButton.Click += (sender, e) => ViewModel.ShowHelp();

            // This has to come after the Click subscription above, because attaching a click
            // listener makes an Android view clickable again.
            if (!ViewModel.CanPartialLiquidation)
            {
                _partialLayout.Clickable = false;
                // Dims each direct child to 40% opacity rather than the layout itself, skipping
                // any null child.
                for (var i = 0; i < _partialLayout.ChildCount; i++)
                {
                    var child = _partialLayout.GetChildAt(i);
                    if (child != null)
                    {
                        child.Alpha = 0.4f;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing here changes after setup, so there is nothing to refresh.
        /// </summary>
        public override void UpdateContent()
        {
        }

        #endregion
    }
}
