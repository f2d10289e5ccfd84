/*
 * Builds the row that shows a card. GetCell casts the entry to VMListEntryCardDisplay and inflates
 * CardDisplayListItem through SetCellBase. It binds the card image by name, then the holder-name
 * and card-number labels, each under its title.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Card shown with its image, holder name and number, each under its title.
    /// </summary>
    class CardDisplayListViewCell : BaseListViewCell
    {
        public CardDisplayListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            // The cast throws if the entry is of another type.
            var card = (VMListEntryCardDisplay)entryList;
            View v = SetCellBase(Resource.Layout.CardDisplayListItem, position, activity, parent, entryList);

            // The image is bound from CardImage's name together with the context, while the four
            // text views each take their label component whole.
            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.imageView), card.CardImage.ImageName, activity);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCardHolderNameTitle), card.CardHolderNameTitle);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCardHolderName), card.CardHolderName);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCardNumberTitle), card.CardNumberTitle);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewCardNumberValue), card.CardNumber);

            return v;
        }
    }
}
