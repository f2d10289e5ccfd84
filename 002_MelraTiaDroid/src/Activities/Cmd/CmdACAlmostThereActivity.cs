/*
 * Fills a static confirmation screen from the view model's strings. It builds one indication
 * paragraph from plain pieces and pieces passed through SetLabelAsBold, and passes the continue
 * tap to the view model's NavigateNext. All text is set once, when the view components are
 * resolved, and UpdateContent refreshes nothing.
 */
using Android.Content;
using SupportFragment = Android.Support.V4.App.Fragment;
using Android.OS;
using Android.App;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.Support.V7.Widget;
using MelraTia.Core.ViewModels.Cmd;
using MelraTia.Core.ViewModels;
using MelraTia.Droid.Activities.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Activities.Cmd
{
    [Activity(Label = "CmdACAlmostThereActivity",
        Theme = "@style/CmdThemeNoActionBar")]
    public class CmdACAlmostThereActivity : CmdBaseActivity<CmdACAlmostThereViewModel>
    {
        #region Components

        private TextView _almostLabel;
        private TextView _aprovedMessage;
        private TextView _almostThereIndication;
        private Button _continueButton;

        #endregion

        #region Navigation

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout has to be inflated before the FindViewById calls in DefineViewComponents
            // can resolve the four views.
            SetContentView(Resource.Layout.CmdACAlmostThereLayout);

            base.OnCreate(savedInstanceState);

            OverridePendingTransition(Resource.Animation.auth_enter, Resource.Animation.auth_leave);
        }

        #endregion

        #region Private Methods

        public override void DefineViewComponents()
        {
            _almostLabel = FindViewById<TextView>(Resource.Id.cmd_ac_almost_tehere_title);
            _aprovedMessage = FindViewById<TextView>(Resource.Id.cmd_ac_almost_tehere_message);
            _almostThereIndication = FindViewById<TextView>(Resource.Id.cmd_ac_almost_tehere_indicatios);
            _continueButton = FindViewById<Button>(Resource.Id.cmd_ac_almost_tehere_button);

            // SetupView reads every view field, so it has to stay after these lookups.
            SetupView();
        }

        private void SetupView()
        {
            _almostLabel.Text = ViewModel.CmdAlmostThereLabel;
            _aprovedMessage.Text = ViewModel.CmdAlmostThereAprovedMessage;
            // Assigning Text first resets the paragraph. The Appends below then build it in order:
            // plain, SetLabelAsBold, plain, SetLabelAsBold. Append adds no separator, so the
            // spaces inside the interpolated strings are what keep the pieces apart.
            _almostThereIndication.Text = ViewModel.CmdAlmostThereIndicationsMessage1;
            _almostThereIndication.Append(SpannableStringHelper.SetLabelAsBold($" {ViewModel.CmdAlmostThereIndicationsMessage1Bold} "));
            _almostThereIndication.Append($" {ViewModel.CmdAlmostThereIndicationsMessage2}");
            _almostThereIndication.Append(SpannableStringHelper.SetLabelAsBold($" {ViewModel.CmdAlmostThereIndicationsMessage2Bold}"));
            _continueButton.Text = ViewModel.CmdAlmostThereContinueLabel;
            // Each run of SetupView adds one more handler to this event.
            _continueButton.Click += (sender, args) => { ViewModel.NavigateNext(); };
        }

        public override void UpdateContent()
        {
        }

        #endregion
    }
}
