/*
 * Lets the user pick one of three card cancel reasons (damaged, lost, stolen) and then press one
 * of two buttons that call CancelReplaceCardAsync with true or false. Row taps go through
 * ItemStyle, which sets exactly one reason flag on the view model, reports the picked cell,
 * restyles the three rows and enables both buttons. Back navigation is handed to the view model.
 * The view fields stay null until DefineViewComponents assigns them, so it has to run before
 * BindClicks or ItemStyle use them.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Widget;
using MelraTia.Core.ViewModels.Cards;

namespace MelraTia.Droid.Activities.Cards
{
    [Activity(Label = "CardCancelActivity")]
    public class CardCancelActivity : BaseViewModelActivity<CardCancelViewModel>
    {


        /// <summary>
        /// One tappable row per reason; tapping a row is what selects that reason.
        /// </summary>
        ConstraintLayout _damagedLayout;
        ConstraintLayout _lostLayout;
        ConstraintLayout _stolenLayout;

        /// <summary>
        /// Selection indicators per reason: ItemStyle gives the chosen one the active drawable and
        /// the other two the inactive one.
        /// </summary>
        RelativeLayout _damagedCheck;
        RelativeLayout _lostCheck;
        RelativeLayout _stolenCheck;

        TextView _cancelTextInfo;
        /// <summary>
        /// Reason labels, coloured light blue when chosen and dark gray otherwise.
        /// </summary>
        TextView _damagedText;
        TextView _lostText;
        TextView _stolenText;

        Button _newCardButton;
        Button _noCardNeededButton;


        /// <summary>
        /// The layout is set before base.OnCreate so any view lookup made during the base call
        /// finds these views; the transition is then overridden with the shared fragment enter and
        /// leave animations.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Hides the home icon on this activity's action bar.
            ActionBar.SetDisplayShowHomeEnabled(false);
            SetContentView(Resource.Layout.cat_c_cancel_card_view);
            base.OnCreate(bundle);
            OverridePendingTransition(Resource.Animation.animation_enter_fragment, Resource.Animation.animation_leave_fragment);

        }

        public override void DefineViewComponents()
        {

            _cancelTextInfo = FindViewById<TextView>(Resource.Id.cancelTextInfo);
            _damagedLayout = FindViewById<ConstraintLayout>(Resource.Id.damagedLayout);
            _lostLayout = FindViewById<ConstraintLayout>(Resource.Id.lostLayout);
            _stolenLayout = FindViewById<ConstraintLayout>(Resource.Id.stolenLayout);

            _damagedText = FindViewById<TextView>(Resource.Id.damagedText);
            _lostText = FindViewById<TextView>(Resource.Id.lostText);
            _stolenText = FindViewById<TextView>(Resource.Id.stolenText);

            _damagedCheck = FindViewById<RelativeLayout>(Resource.Id.damagedCheck);
            _lostCheck = FindViewById<RelativeLayout>(Resource.Id.lostCheck);
            _stolenCheck = FindViewById<RelativeLayout>(Resource.Id.stolenCheck);

            _newCardButton = FindViewById<Button>(Resource.Id.newCardButton);
            _noCardNeededButton = FindViewById<Button>(Resource.Id.noCardNeeded);

            // All visible text comes from the view model. The new-card button shows
            // CancelAndCreateNewCard, and the other button shows CancelCardText.
            _cancelTextInfo.Text = ViewModel.CardCancelationInfoText;
            _damagedText.Text = ViewModel.CardDamageText;
            _lostText.Text = ViewModel.CardLostText;
            _stolenText.Text = ViewModel.CardStolenText;
            _newCardButton.Text = ViewModel.CancelAndCreateNewCard;
            _noCardNeededButton.Text = ViewModel.CancelCardText;

        }

        public override void UpdateContent()
        {

        }

        public override void BindClicks()
        {
            // Each row passes its own reason to ItemStyle, so the three rows act as a
            // single-choice group.
            _damagedLayout.Click += (object sender, EventArgs args) =>
            {
                ItemStyle(CardCancelReason.Damaged);
            };

            _lostLayout.Click += (object sender, EventArgs args) =>
            {
                ItemStyle(CardCancelReason.Lost);
            };

            _stolenLayout.Click += (object sender, EventArgs args) =>
            {
                ItemStyle(CardCancelReason.Stolen);
            };

            // The button labelled with CancelAndCreateNewCard passes true, and the one labelled
            // with CancelCardText passes false.
            _newCardButton.Click += (object sender, EventArgs args) =>
            {
                ViewModel.CancelReplaceCardAsync(true);
            };
            _noCardNeededButton.Click += (object sender, EventArgs args) =>
            {
                ViewModel.CancelReplaceCardAsync(false);
            };
        }

        /// <summary>
        /// Applies a single-choice selection. All three flags are cleared first, so after the
        /// switch only the picked reason's flag is true, whatever was chosen before.
        /// </summary>
        void ItemStyle(CardCancelReason reason)
        {
            ViewModel.CardDamaged = false;
            ViewModel.CardLost = false;
            ViewModel.CardStolen = false;
            // Reports the pick to the view model as the enum's integer value.
            ViewModel.OnCellPicked((int)reason);
            // Both actions become available once any reason has been picked.
            _newCardButton.Enabled = true;
            _noCardNeededButton.Enabled = true;

            // Example: with Damaged picked, tapping Lost leaves only CardLost true and gives
            // lostCheck the active drawable and a light blue label. It also returns damagedCheck
            // and stolenCheck to inactive with dark gray labels. A value outside the three cases
            // leaves every flag false and the styling unchanged.
            switch (reason)
            {
                case CardCancelReason.Damaged:
                    ViewModel.CardDamaged = true;
                    _damagedCheck.SetBackgroundResource(Resource.Drawable.cat_cc_active);
                    // ContextCompat resolves the colour resource to an ARGB int for the view's
                    // context, and Color wraps it for SetTextColor.
                    _damagedText.SetTextColor(new Color(ContextCompat.GetColor(_damagedText.Context, Resource.Color.lightBlue)));
                    _lostCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _lostText.SetTextColor(new Color(ContextCompat.GetColor(_lostText.Context, Resource.Color.darkGray)));
                    _stolenCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _stolenText.SetTextColor(new Color(ContextCompat.GetColor(_stolenText.Context, Resource.Color.darkGray)));
                    break;
                case CardCancelReason.Lost:
                    ViewModel.CardLost = true;
                    _damagedCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _damagedText.SetTextColor(new Color(ContextCompat.GetColor(_damagedText.Context, Resource.Color.darkGray)));
                    _lostCheck.SetBackgroundResource(Resource.Drawable.cat_cc_active);
                    _lostText.SetTextColor(new Color(ContextCompat.GetColor(_lostText.Context, Resource.Color.lightBlue)));
                    _stolenCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _stolenText.SetTextColor(new Color(ContextCompat.GetColor(_stolenText.Context, Resource.Color.darkGray)));
                    break;
                case CardCancelReason.Stolen:
                    ViewModel.CardStolen = true;
                    _damagedCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _damagedText.SetTextColor(new Color(ContextCompat.GetColor(_damagedText.Context, Resource.Color.darkGray)));
                    _lostCheck.SetBackgroundResource(Resource.Drawable.cat_cc_unactive);
                    _lostText.SetTextColor(new Color(ContextCompat.GetColor(_lostText.Context, Resource.Color.darkGray)));
                    _stolenCheck.SetBackgroundResource(Resource.Drawable.cat_cc_active);
                    _stolenText.SetTextColor(new Color(ContextCompat.GetColor(_stolenText.Context, Resource.Color.lightBlue)));
                    break;
            }
        }

        /// <summary>
        /// Back goes to the view model's NavigateBack instead of the default behaviour, so this
        /// override does not finish the activity itself.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.NavigateBack();
        }
    }
}
