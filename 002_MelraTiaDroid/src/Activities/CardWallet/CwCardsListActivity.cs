/*
 * Any PropertyChanged from the view model, whatever property changed, re-runs UpdateContent on the
 * UI thread, which rewrites every text and replaces the list adapter.
 */
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.CardWallet;
using MelraTia.Droid.Views.CardWallet;

namespace MelraTia.Droid.Activities.CardWallet
{
    /// <summary>
    /// The cards the customer can add to the wallet. The list is rebuilt each time the view model
    /// has loaded the cards; with none, a message says so.
    /// </summary>
    [Activity(Label = "CwCardsListActivity", Theme = "@style/CmdThemeNoActionBar")]
    public class CwCardsListActivity : BaseViewModelActivity<CwCardsListViewModel>
    {
        ImageButton _backButton;
        TextView _title;
        TextView _message;
        TextView _emptyMessage;
        ListView _cardsList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetContentView(Resource.Layout.cw_cards_list_activity);
            // Subscribed before base.OnCreate, so changes raised while the base setup runs already
            // refresh the screen.
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            base.OnCreate(savedInstanceState);
        }

        public override void DefineViewComponents()
        {
            _backButton = FindViewById<ImageButton>(Resource.Id.backBtn);
            _title = FindViewById<TextView>(Resource.Id.actionBarTitle);
            _message = FindViewById<TextView>(Resource.Id.cwCardsListMessage);
            _emptyMessage = FindViewById<TextView>(Resource.Id.cwCardsListEmptyMessage);
            _cardsList = FindViewById<ListView>(Resource.Id.cwCardsList);
        }

        public override void UpdateContent()
        {
            _title.Text = ViewModel.Title;
            _message.Text = ViewModel.MessageText;
            _emptyMessage.Text = ViewModel.EmptyListMessage;

            // A null list gives null?.Count, and null > 0 is false, so both a null and an empty
            // list count as having no cards.
            var hasCards = ViewModel.CardsList?.Count > 0;
            // Only the empty message is toggled; the list view stays visible and simply has no
            // rows.
            _emptyMessage.Visibility = hasCards ? ViewStates.Gone : ViewStates.Visible;
            // A new adapter is built on every update, from the list as it is now, which may be
            // null.
            _cardsList.Adapter = new CwCardsListAdapter(this, ViewModel.CardsList);
        }

        public override void BindClicks()
        {
            _backButton.Click += (sender, args) => ViewModel.NavigateBack();
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // View changes must run on the UI thread, so the refresh is marshalled there whichever
            // thread raised the event.
            RunOnUiThread(UpdateContent);
        }
    }
}
