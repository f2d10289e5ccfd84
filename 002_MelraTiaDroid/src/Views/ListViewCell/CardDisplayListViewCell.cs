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
            var card = (VMListEntryCardDisplay)entryList;
            View v = SetCellBase(Resource.Layout.card_display_list_view_cell_item, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<ImageView>(Resource.Id.ivCardDisplayImage), card.CardImage.ImageName, activity);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCardDisplayHolderTitle), card.CardHolderNameTitle);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCardDisplayHolder), card.CardHolderName);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCardDisplayNumberTitle), card.CardNumberTitle);
            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.tvCardDisplayNumber), card.CardNumber);

            return v;
        }
    }
}
