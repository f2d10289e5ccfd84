/*
 * Generic final screen of a liquidation flow, for any DPNetBaseLiquidationCompleteViewModel that
 * has a parameterless constructor. DefineViewComponents finds the views, and SetupView fills the
 * texts once, appending bold parts to plain ones and wiring continue to NavigateNext.
 * UpdateContent rebuilds the info list from ViewModel.InfoList, and the hardware back key is
 * ignored.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.DPNet.Liquidation.Base;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;
using MelraTia.Droid.OtherComponents.DPNet.Adapters;
using Console = System.Console;
using Android.Views;
using Android.Support.V7.Widget;

namespace MelraTia.Droid.Activities.DPNet.Liquidation.Base
{
    [Activity(Label = "DPNetBaseLiquidationCompleteActivity", Theme = "@style/DpNetThemeNoActionBar")]
    public class DPNetBaseLiquidationCompleteActivity<T> : DPNetBaseActivity<T> where T : DPNetBaseLiquidationCompleteViewModel, new()
    {
        private AppCompatTextView _title;
        private Button _continueButton;
        private TextView _topInfo;
        private TextView _info;
        private RecyclerView _recycler;

        #region Protected Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetSoftInputMode(SoftInput.AdjustResize);
            SetContentView(Resource.Layout.activity_dpnet_liquidation_complete);
            base.OnCreate(savedInstanceState);
        }

        #endregion

        #region IBaseActivity Methods

        public override void DefineViewComponents()
        {
            _title = FindViewById<AppCompatTextView>(Resource.Id.dp_net__title);
            _continueButton = FindViewById<Button>(Resource.Id.dp_net_general_blue_button);
            _topInfo = FindViewById<TextView>(Resource.Id.dp_net_complete_topinfo);
            _info = FindViewById<TextView>(Resource.Id.dp_net_info);
            _recycler = FindViewById<RecyclerView>(Resource.Id.dp_net_liquidation_confirmation_recycler);
            SetupView();
        }

        /// <summary>
        /// The top text reads TopInfo followed by bold " TopInfo2"; the bottom text reads
        /// BottomInfo, bold " BottomInfoBold", then BottomInfoOptional.
        /// </summary>
        private void SetupView()
        {
            _continueButton.Click += (sender, e) => ViewModel.NavigateNext();
            _continueButton.Text = ViewModel.ButtonText;
            _title.Text = ViewModel.Title;
            _topInfo.Text = ViewModel.TopInfo;
            _topInfo.Append(SpannableStringHelper.SetLabelAsBold($" {ViewModel.TopInfo2}"));
            _info.Text = ViewModel.BottomInfo;
            _info.Append(SpannableStringHelper.SetLabelAsBold($" {ViewModel.BottomInfoBold}"));
            _info.Append(ViewModel.BottomInfoOptional);
        }

        /// <summary>
        /// Each call creates a new adapter and layout manager over the current InfoList, so the
        /// list shows whatever the view model holds at that moment.
        /// </summary>
        public override void UpdateContent()
        {
            _recycler.SetAdapter(new DpNetInfoListAdapter(ViewModel.InfoList));
            _recycler.SetLayoutManager(new LinearLayoutManager(this));
        }
        #endregion

        /// <summary>
        /// Empty and without a base call, so pressing back on the completion screen does nothing.
        /// </summary>
        public override void OnBackPressed()
        {
        }
    }
}
