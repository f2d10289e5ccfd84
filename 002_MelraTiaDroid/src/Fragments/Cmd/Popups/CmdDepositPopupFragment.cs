/*
 * Deposit information popup. OnCreateView fills in the fixed texts and makes the accept button
 * close the dialog. UpdateContent runs on every view model property change and rewrites the title
 * and the HTML deposit text.
 */
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.Popups;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.Cmd.Popups
{
    public class CmdDepositPopupFragment : BaseCmdDialogFragment<CmdDepositPopupViewModel>
    {
        private Button _acceptButton;
        private TextView _depositTitle;
        private TextView _depositText;

        /// <summary>
        /// This override does not call the base OnCreateView, so this popup never uses
        /// DefineViewComponents or _continueButton.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_cmd_deposit_popup, container, false);
            _depositTitle = view.FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.depositTitle);

            var depositInfo = view.FindViewById<Android.Support.V7.Widget.AppCompatTextView>(Resource.Id.depositInfo2);
            depositInfo.Text = ViewModel.Info2Text;
            
            _depositText = view.FindViewById<TextView>(Resource.Id.depositInfo);
            _acceptButton = view.FindViewById<Button>(Resource.Id.btnAccept);
            _acceptButton.Text = ViewModel.ContinueButtonText;

            _acceptButton.Click += (sender, e) =>
            {
                this.Dismiss();
            };

            return view;
        }

        public override void UpdateContent()
        {
            _depositTitle.Text = ViewModel.Info1Text;
            HtmlHelper.JustifyText(_depositTitle);
            HtmlHelper.JustifyText(_depositText);

            // Builds HTML with the IBAN in bold between the two info parts. With parts A and B and
            // IBAN X, the text is "A - <b>X</b> - B".
            var depositText = ViewModel.Info3Text1 + " - <b>" + ViewModel.IBANText + "</b> - " + ViewModel.Info3Text2;
            HtmlHelper.SetHtmlText(_depositText, depositText);
        }
    }
}
