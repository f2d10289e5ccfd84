/*
 * Card request popup that shows the card name and description from its view model. It closes on
 * the skip link, and the continue button asks the view model to open the physical card list.
 */
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.Cmd.Popups;
using MelraTia.Droid.Fragments.Cmd.Base;
using MelraTia.Droid.Helpers;

namespace MelraTia.Droid.Fragments.Cmd.Popups
{
    public class CmdPCRPopupFragment : BaseCmdDialogFragment<CmdPCRPopupViewModel>
    {
        private TextView _goBackTv;
        private TextView _descriptionTv;
        private Button _continueBtn;
       
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_cmd_pcr_popup, container, false);

            var titleTv = view.FindViewById<TextView>(Resource.Id.titleTv);
            titleTv.Text = ViewModel.CardNameText;
            _descriptionTv = view.FindViewById<TextView>(Resource.Id.descriptionTv);
            _goBackTv = view.FindViewById<TextView>(Resource.Id.goBackTv);
            _continueBtn = view.FindViewById<Button>(Resource.Id.buttonContinue);

            _goBackTv.Text = ViewModel.SkipButtonText;
            _continueBtn.Text = ViewModel.RequestCardButtonText;

            // The skip link only closes the dialog and does not notify the view model.
            _goBackTv.Click += (sender, e) =>
            {
                this.Dismiss();
            };

            _continueBtn.Click += (sender, e) =>
            {
                ViewModel.GoToPCRCardListAsync();
            };

            // Justification is applied before the text is set, and the description is written once
            // here rather than in UpdateContent.
            HtmlHelper.JustifyText(_descriptionTv);

            _descriptionTv.Text = ViewModel.CardDescriptionText;

            return view;
        }

        /// <summary>
        /// This method is left empty, so view model property changes do not refresh this popup
        /// after it is built.
        /// </summary>
        public override void UpdateContent() {
        }
    }
}
