/*
 * Page indicator row of dots. SetNumberOfItems stores the dot count and style flags and resets the
 * selection to the first dot. UpdateSelectedItem moves the selection. Both rebuild the row at once
 * when the view exists. Otherwise OnStart rebuilds it later from the stored count. A rebuild
 * clears the container and adds one ImageView per dot, choosing a drawable by resource name for
 * the selected and unselected states.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Object = Java.Lang.Object;

namespace MelraTia.Droid.Fragments
{
    public class DotIndicatorFragment : Fragment
    {
        View _rootView;

        LinearLayout _dotsContainer;
        int _dotsCount;
        /// <summary>
        /// The selection is 1-based, and 0 is used only when there are no dots.
        /// </summary>
        int _selectedDot;
        bool _colorIsGreen = false;
        /// <summary>
        /// When true, this style replaces both the orange and green drawables.
        /// </summary>
        bool _myProject = false;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _rootView = inflater.Inflate(Resource.Layout.fragment_dot_indicator, container, false);

            _dotsContainer = (LinearLayout)_rootView.FindViewById(Resource.Id.dotsContainer);

            return _rootView;
        }

        public override void OnStart()
        {
            base.OnStart();

            // This covers SetNumberOfItems calls made before OnCreateView, which only stored the
            // count.
            if(_dotsCount > 0)
            {
                RebuildDotsView();
            }
        }

        public void SetNumberOfItems(int number, bool colIsGreen = false, bool myProject = false)
        {
            _colorIsGreen = colIsGreen;
            _myProject = myProject;

            // Zero clears the row. A negative number falls through to the else path, and the loop
            // then adds no dots.
            if (number == 0)
            {
                _selectedDot = 0;
                _dotsCount = 0;

                if (_rootView == null)
                    return;

                _dotsContainer.RemoveAllViews();
                _dotsContainer.Invalidate();

                return;
            }

            // Any new non-zero count moves the selection back to the first dot.
            _selectedDot = 1;
            _dotsCount = number;
            
            if (_rootView == null)
                return;

            RebuildDotsView();
        }

        void RebuildDotsView()
        {
            if (_dotsContainer == null)
                return;

            _dotsContainer.RemoveAllViews();
            _dotsContainer.Invalidate();

            // The 10dp dot size and 12dp left margin are converted to pixels for the screen
            // density. At density 2.0 this gives a 20px dot and a 24px margin.
            int dotSize = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 10, Resources.DisplayMetrics);
            int dotMarginHorizontal = (int)Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, 12, Resources.DisplayMetrics);

            // This is a name prefix. The selected dot appends "_selected", so the green style
            // looks up "indicator_circle_selected".
            string backgroundResourceName = "indicator_circle_orange";
            if (_colorIsGreen)
                backgroundResourceName = "indicator_circle";

            if (_myProject)
                backgroundResourceName = "active_screen_ic";

            for (int i = 0; i < _dotsCount; i++)
            {
                LinearLayout.LayoutParams dotParams = new LinearLayout.LayoutParams(dotSize, dotSize);
                dotParams.LeftMargin = dotMarginHorizontal;
                dotParams.Gravity = GravityFlags.Center;

                var dotView = new ImageView(Context);

                int drawable;
                
                // i is 0-based and _selectedDot is 1-based, so selection 1 marks the first dot (i
                // = 0).
                if(i == _selectedDot - 1)
                {
                    // GetIdentifier returns 0 when no drawable has that name.
                    drawable = Activity.Resources.GetIdentifier($"{backgroundResourceName}_selected", "drawable", Activity.PackageName);

                    // The myProject style uses the bare name for the selected dot, with no suffix.
                    if (_myProject)
                        drawable = Activity.Resources.GetIdentifier($"{backgroundResourceName}", "drawable", Activity.PackageName);
                }
                else
                {
                    drawable = Activity.Resources.GetIdentifier("indicator_circle_gray_normal", "drawable", Activity.PackageName);

                    if (_myProject)
                        drawable = Activity.Resources.GetIdentifier("non_active_screen_ic", "drawable", Activity.PackageName);
                }

                dotView.SetImageResource(drawable);
                _dotsContainer.AddView(dotView, dotParams);
            }

            _dotsContainer.Visibility = ViewStates.Gone;
            _dotsContainer.Visibility = ViewStates.Visible;
        }

        public void UpdateSelectedItem(int selectedIndex)
        {
            // Out-of-range values are ignored. With 4 dots, 1 to 4 are accepted, and 0 or 5 leave
            // the row unchanged.
            if (selectedIndex > 0 && selectedIndex <= _dotsCount)
            {
                _selectedDot = selectedIndex;
                RebuildDotsView();
            }
        }
    }
}
