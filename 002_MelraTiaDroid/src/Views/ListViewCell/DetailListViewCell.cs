/*
 * Builds a detail-text row whose layout, colour, weight and size all depend on the DetailLabel
 * type. Custom uses the dropdown layout, Minimum uses DetailListCell_1, and every other type uses
 * DetailListCell_0. The title text is then styled, and on narrower devices it is shrunk.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    class DetailListViewCell : BaseListViewCell
    {
        public DetailListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {

            VMListEntryDetail castedVm = (VMListEntryDetail)entryList;
            // DetailListCell_0 is the fallback for every type not tested below.
            int layout = Resource.Layout.DetailListCell_0;

            if (castedVm.DetailLabel.Type.Equals(EntryDetailType.Custom))
            {
                layout = Resource.Layout.DetailListCellDropdown;
            }
            else if (castedVm.DetailLabel.Type.Equals(EntryDetailType.Minimum))
            {
                layout = Resource.Layout.DetailListCell_1;
            }

            View v = SetCellBase(layout, position, activity, parent, entryList);
            TextView titleLabel = (TextView)v.FindViewById(Resource.Id.titleLabel);

            titleLabel.Text = castedVm.DetailLabel.Text;

            // Contacto and Minimum are both shown in orange. Bold gets only a bold typeface, and
            // other types keep the layout's style.
            if (castedVm.DetailLabel.Type.Equals(EntryDetailType.Contacto) || castedVm.DetailLabel.Type.Equals(EntryDetailType.Minimum))
            {
                titleLabel.SetTextColor(AndroidColor.GetColorFromComponentColor(VMColor.CAOrange));
            }
            else if (castedVm.DetailLabel.Type.Equals(EntryDetailType.Bold))
            {
                titleLabel.SetTypeface(null, TypefaceStyle.Bold);
            }

            if (!castedVm.DetailLabel.Type.Equals(EntryDetailType.Minimum))
            {
                // TextSize is read in pixels, so the Px unit is needed to halve it exactly. For
                // example, a 40 px title becomes 20 px. Minimum rows are never shrunk.
                if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
                {
                    titleLabel.SetTextSize(ComplexUnitType.Px, titleLabel.TextSize / 2);
                }
            }

            return v;
        }
    }
}
