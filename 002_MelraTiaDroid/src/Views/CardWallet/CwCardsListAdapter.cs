using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.OtherComponents;
using DorroVan;

namespace MelraTia.Droid.Views.CardWallet
{
    /// <summary>
    /// The cards that can go to the wallet, each drawn as a card row; a row's button selects its
    /// card.
    /// </summary>
    public class CwCardsListAdapter : BaseAdapter
    {
        readonly Activity _activity;
        readonly List<VMListEntryCard> _cards;

        public CwCardsListAdapter(Activity activity, List<VMListEntryCard> cards)
        {
            _activity = activity;
            _cards = cards ?? new List<VMListEntryCard>();
        }

        public override int Count => _cards.Count;

        public override Java.Lang.Object GetItem(int position) => null;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent) =>
            TableItemFactory.GetCell(_cards[position], position, convertView, _activity, parent);
    }
}
