/*
 * Draws a row of dot images in a LinearLayout, one per item, with a single 1-based selected dot
 * shown in the active image. SetNumberOfItems and UpdateSelectedItem store the count and selection
 * and rebuild the row at once when the view exists; if they are called before OnCreateView,
 * OnStart builds the row from the stored values.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MelraTia.Droid.Fragments
{
    public class CmdPcrDotIndicatorFragment : Android.Support.V4.App.Fragment
    {
        protected View _rootView;
        protected LinearLayout _dotsContainer;

        /// <summary>
        /// Number of dots; _selectedDot is 1-based, and 0 means no selection.
        /// </summary>
        protected int _dotsCount;
        protected int _selectedDot;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.cmd_pcr_dot_indicator_layout, container, false);
            _dotsContainer = (LinearLayout)_rootView.FindViewById(Resource.Id.cmd_pcr_dot_indicator_dotsContainer);
            return this._rootView;
        }

        public override void OnStart()
        {
            base.OnStart();
            if (_dotsCount > 0)
            {
                RebuildDotsView();
            }
        }

        /// <summary> Sets the number of dots the component must display. </summary>
        ///
        /// <param name="number">   Number. </param>
        public void SetNumberOfItems(int number)
        {
            // Zero clears the row and the selection; any other number resets the selection to the
            // first dot. A negative number is stored as is, and the rebuild then adds no dots.
            if (number == 0)
            {
                this._selectedDot = 0;
                this._dotsCount = 0;
                if (_rootView == null)
                {
                    return;
                }
                this._dotsContainer.RemoveAllViews();
                this._dotsContainer.Invalidate();
            }
            else
            {
                this._selectedDot = 1;
                this._dotsCount = number;
                if (_rootView == null)
                {
                    return;
                }
                RebuildDotsView();
            }
        }

        private void RebuildDotsView()
        {
            if (this._dotsContainer == null)
            {
                return;
            }

            this._dotsContainer.RemoveAllViews();
            this._dotsContainer.Invalidate();

            // Sizes are given in dp and converted to pixels: each dot is 10 dp square with a 12 dp
            // left margin, so at density 2 a dot is 20 px wide with 24 px before it.
            var buttonSize = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10, Resources.DisplayMetrics);
            var sideMargins = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 12, Resources.DisplayMetrics);

            string selectedImage = "active_screen_ic";

            for (int i = 0; i < this._dotsCount; i++)
            {
                var layoutParams = new LinearLayout.LayoutParams(buttonSize, buttonSize);
                ((ViewGroup.MarginLayoutParams)layoutParams).LeftMargin = sideMargins;

                layoutParams.Gravity = GravityFlags.Center;

                ImageView checkImg = new ImageView(this.Context);

                int dotResource;
                // The 1-based selection maps to the 0-based loop index: with 3 dots and
                // _selectedDot 2, only i = 1 gets the active image.
                if (i == (this._selectedDot - 1))
                {
                    // Drawables are looked up by name at runtime from the activity's package.
                    dotResource = (this.Activity).Resources.GetIdentifier(selectedImage, "drawable", (Activity).PackageName);
                }
                else
                {
                    dotResource = (this.Activity).Resources.GetIdentifier("indicator_circle_gray_unselected", "drawable", (Activity).PackageName);
                }

                checkImg.SetImageResource(dotResource);

                this._dotsContainer.AddView(checkImg, layoutParams);
            }

            //Workaround to force requestLayout in UI and it redraw this view and it childen
            this._dotsContainer.Visibility = ViewStates.Gone;
            this._dotsContainer.Visibility = ViewStates.Visible;
        }

        /// <summary> Updates the dot indicator Item. </summary>
        ///
        /// <param name="selectedIndex"> The new selected index. </param>
        public void UpdateSelectedItem(int selectedIndex)
        {
            // Accepts 1 to _dotsCount; with 3 dots, 0 or 4 is ignored and the current selection is
            // kept.
            if (selectedIndex <= 0 || selectedIndex > this._dotsCount)
            {
                return;
            }

            this._selectedDot = selectedIndex;
            RebuildDotsView();
        }
    }
}
