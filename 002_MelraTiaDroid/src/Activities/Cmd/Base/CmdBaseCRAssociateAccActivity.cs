/*
 * Base screen for choosing an account from a list. It fills the title and prompt from the view
 * model and keeps confirm disabled until the view model reports a valid pick. It raises the header
 * while the list is scrolled away from its top, and it routes back, help and confirm actions to
 * the view model.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using MelraTia.App;
using MelraTia.Core.ViewModels.Cmd.Base;
using MelraTia.Droid.Activities.Base;
using Plugin.CurrentActivity;
using Glide = Com.Bumptech.Glide.Glide;

namespace MelraTia.Droid.Activities.Cmd.Base
{
    [Activity(Label = "CmdBaseCRAssociateAccActivity")]
    public class CmdBaseCRAssociateAccActivity<T> : CmdBaseActivity<T> where T : CmdBaseCRAssociateAccViewModel, new()
    {
        protected Button _confirmButton;
        protected AppCompatTextView _AskCardTitle;
        protected TextView _selectAccTV;
        protected ImageButton _info;
        protected Button _backButton;
        protected RecyclerView _recycler;
        protected View _header;
        protected ImageView _cmdBigCardImage;
        /// <summary>
        /// A negative direction makes CanScrollVertically ask whether the list can still scroll up,
        /// that is, whether it is not at its top.
        /// </summary>
        protected const int SCROLL_DIRECTION_UP = -1;
        public bool IsFirstTime = true;

        /// <summary>
        /// Dereferences the fields set in DefineViewComponents, so it must run after that; this
        /// class's DefineViewComponents does not call it.
        /// </summary>
        protected virtual void SetupView()
        {
            _AskCardTitle.Text = ViewModel.Title;
            // Append keeps any text the view already holds and adds the bold prompt after it; a
            // null prompt becomes an empty string.
            _selectAccTV.Append(MelraTia.Droid.Helpers.SpannableStringHelper.SetLabelAsBold(ViewModel.SelectAccountText ?? ""));
            _recycler.ScrollChange += RecyclerViewScrollChange;

            _info.Click += (sender, args) => ViewModel.ShowHelp();
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();

            _confirmButton.Text = ViewModel.SelectAccConfirmButtonText;
            ChangeConfirmButtonStatus(false);
            _confirmButton.Click += (sender, args) => ViewModel.NavigateNextAsync();

            // Assignment replaces any earlier handler; each pick re-checks IsValid and updates the
            // button to match.
            ViewModel.OnCellPickedEvent = (sender, e) => ChangeConfirmButtonStatus(ViewModel.IsValid());
        }

        public override void DefineViewComponents()
        {
            _AskCardTitle = this.FindViewById<AppCompatTextView>(Resource.Id.CmdCRSelectAccTitle);
            _selectAccTV = this.FindViewById<TextView>(Resource.Id.CmdCRSelectAcc);
            _info = this.FindViewById<ImageButton>(Resource.Id.info_button);
            _backButton = this.FindViewById<Button>(Resource.Id.back_button);
            _recycler = this.FindViewById<RecyclerView>(Resource.Id.refresh_recyclerview_home);
            _header = this.FindViewById<View>(Resource.Id.addNewProductQuoteHeaderSection);
            _cmdBigCardImage = this.FindViewById<ImageView>(Resource.Id.cmd_big_card_view);
            _confirmButton = this.FindViewById<Button>(Resource.Id.cmd_CR_textButton);
        }

        public void RecyclerViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            // Example: scrolled down by any amount, the list can still scroll up, so the header
            // gets elevation 10 and casts a shadow; back at the top it drops to 0.
            _header.Elevation = _recycler.CanScrollVertically(SCROLL_DIRECTION_UP) ? 10.0f : 0.0f;
        }

        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Besides setting enabled state and alpha, every call reloads the image at CardImageUrl
        /// into the large card view through Glide, so the image follows whatever URL the view model
        /// holds at that moment.
        /// </summary>
        protected virtual void ChangeConfirmButtonStatus(bool enabled)
        {
            _confirmButton.Enabled = enabled;
            _confirmButton.Alpha = enabled ? 1f : 0.4f;
            Glide.With(this)
            .AsBitmap()
            .Load(ViewModel.CardImageUrl)
            .Into(_cmdBigCardImage);
        }

        public override void OnBackPressed()
        {
            // Base is not called, so the back key never finishes the activity directly; the view
            // model's NavigateBack decides what happens.
            ViewModel.NavigateBack();
        }
    }
}
