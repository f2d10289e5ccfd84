using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Utils;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
    /// <summary>
    /// Builds a row with two side-by-side buttons bound to the OneButton and TwoButton of a
    /// VMListEntryTwoButton. For the WithArrowForScreenButton type, it also restyles both buttons
    /// with arrow drawables after the text and sizes them for the device width.
    /// </summary>
    class TwoButtonListViewCell : BaseListViewCell
    {
        public TwoButtonListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs)
        {
        }

        public static View GetCell(Context activity, int position, VMListEntry entryList, View convertView, ViewGroup parent)
        {
            View v = SetCellBase(Resource.Layout.TwoButtonListCell, position, activity, parent, entryList);
            VMListEntryTwoButton button = (VMListEntryTwoButton)entryList;

            Button btnOne = v.FindViewById<Button>(Resource.Id.listCellButtonLeft);
            Button btnTwo = v.FindViewById<Button>(Resource.Id.listCellButtonRight);
            
            ComponentBinder.Bind(btnOne, button.OneButton);
            ComponentBinder.Bind(btnTwo, button.TwoButton);

            // Other types keep the layout's styling, with only the two bindings applied.
            if (button.Type == VMListEntryTwoButton.TwoButtonType.WithArrowForScreenButton)
            {
                // The left button's text hugs its left edge, and the padding values of 18 are in
                // raw pixels.
                btnOne.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
                btnOne.SetPadding(18, 0, 0, 0);

                btnTwo.SetPadding(0, 0, 18, 0);

                // Two separate drawables are fetched, a normal arrow and its mirrored version, so
                // each button gets its own Bounds.
                Drawable btn_0ne = ContextCompat.GetDrawable(activity, Resource.Drawable.back_cell_cat_teens);
                Drawable btn_0ne_mirror = ContextCompat.GetDrawable(activity, Resource.Drawable.back_cell_cat_teens_mirror);

                //This Rect resize the back_cell image to make it smaller if we are in a phone
                if (TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
                {
                    // On wide devices the text is 13 and the arrows are 60x60 and 55x60. The else
                    // branch halves these to 7, 30x30 and 27x30. TextSize set this way is taken in
                    // scaled pixels.
                    btnOne.TextSize = 13f;
                    btnTwo.TextSize = 13f;

                    btn_0ne.Bounds = new Rect(0, 0, 60, 60);
                    btn_0ne_mirror.Bounds = new Rect(0, 0, 55, 60);
                }
                else
                {
                    btnOne.TextSize = 7f;
                    btnTwo.TextSize = 7f;

                    btn_0ne.Bounds = new Rect(0, 0, 30, 30);
                    btn_0ne_mirror.Bounds = new Rect(0, 0, 27, 30);
                }

                // SetCompoundDrawables uses each drawable's Bounds as already set, which is why
                // the Bounds must be assigned first. Both arrows go on the right side of their
                // button.
                btnOne.SetCompoundDrawables(null, null, btn_0ne, null);
                btnTwo.SetCompoundDrawables(null, null, btn_0ne_mirror, null);


                // This is the gap in pixels between each button's text and its arrow.
                btnOne.CompoundDrawablePadding = 20;
                btnTwo.CompoundDrawablePadding = 20;
            }

            return v;
        }
    }
}
