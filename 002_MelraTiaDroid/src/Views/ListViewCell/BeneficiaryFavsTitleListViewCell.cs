/*
 * Builds the heading row of the beneficiaries list. GetCell casts the entry, inflates the row
 * through SetCellBase, and binds the title label and the favourites button to their views.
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
    /// Title of the beneficiaries list with the button that shows only the favourites.
    /// </summary>
    class BeneficiaryFavsTitleListViewCell : BaseListViewCell
    {
        public BeneficiaryFavsTitleListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            var title = (VMListEntryBeneficiaryFavsTitle)entryList;
            View v = SetCellBase(Resource.Layout.BeneficiaryFavsTitleListItem, position, activity, parent, entryList);

            ComponentBinder.Bind(v.FindViewById<TextView>(Resource.Id.textViewTitle), title.TitleLabel);
            // The cell adds no click handling of its own; the button only receives its component
            // through ComponentBinder.
            ComponentBinder.Bind(v.FindViewById<Button>(Resource.Id.btnBeneficiaryFavs), title.FavsButton);

            return v;
        }
    }
}
