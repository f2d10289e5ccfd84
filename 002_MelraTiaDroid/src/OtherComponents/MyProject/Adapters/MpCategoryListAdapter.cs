/*
 * Builds the rows of a category picker list from the view model's Categories and tracks which row
 * looks selected. GetView inflates a row and fills in its name and colored icon. It shows the row
 * as checked if the category's Id matches SelectedCategoryId, and attaches a click handler. The
 * three _selected fields hold the views of the row last marked by SetChecked. A later click clears
 * that row through SetUnchecked, marks the new one and asks the view model to move on with the
 * chosen position.
 */
using System;
using Android.App;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.MyProject.Base;
using MelraTia.Droid.OtherComponents.MyProject.Helpers;


namespace MelraTia.Droid.OtherComponents.MyProject.Adapters
{
    public class MpCategoryListAdapter : BaseAdapter
    {
        Activity _act;
        MpBaseCategoryViewModel _viewModel;
        /// <summary>
        /// Together with the two fields below, these are the views of the row last marked as
        /// selected. All three are set in SetChecked and stay null until the first mark.
        /// </summary>
        RelativeLayout _selectedListItemLayout;
        ImageView _selectedCheckImageView;
        ImageView _selectedCategoryImageView;

        public MpCategoryListAdapter(Activity act, MpBaseCategoryViewModel viewModel)
        {
            _act = act;
            _viewModel = viewModel;
            
        }

        /// <summary>
        /// A null category list gives zero rows.
        /// </summary>
        public override int Count => _viewModel.Categories?.Count ?? 0;
        public override Java.Lang.Object GetItem(int position) { return position; }
        public override long GetItemId(int position) { return position; }

        public override Android.Views.View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;
            view = _act.LayoutInflater.Inflate(Resource.Layout.MpCategoryListItem, null);

            var categoryImage = view.FindViewById<ImageView>(Resource.Id.imgV_myProjectCategoryIcon);

            var categoryTitle = view.FindViewById<TextView>(Resource.Id.txt_myProjectCategoryName);

            //Getting category to set its corresponsive image and text
            var category = _viewModel.Categories[position];

            // Text and icon are set only when the category has a type. A non-empty name takes
            // precedence over the type's default text.
            if (category?.Type != null && category.Type.HasValue)
            {
                if (!string.IsNullOrEmpty(category.Name))
                {
                    categoryTitle.Text = category.Name;
                }
                else
                {
                    categoryTitle.Text = MpObjectiveCategoryHelper.GetTextFrom(category.Type.Value);
                }
                
                categoryImage.SetImageDrawable(ContextCompat.GetDrawable(_act, MyProjectHelper.GetCategoryImageColored(category.Type.Value)));
            }


            var listItemLayout = view.FindViewById<RelativeLayout>(Resource.Id.rl_myprojectCategoryItem);
            var checkImg = view.FindViewById<ImageView>(Resource.Id.img_myProjectCategoryItemCheck);
            var categoryImageSelected = view.FindViewById<ImageView>(Resource.Id.img_myProjectCategoryIconSelected);


            //Setting check img as visible if user already selected this category
            if (_viewModel.SelectedCategoryId == category.Id.ToString())
            {
                SetChecked(listItemLayout, checkImg, categoryImageSelected);
            }

            //Setting listener so image is set as visible when clicking on it
            listItemLayout.Clickable = true;
            listItemLayout.Click += (object sender, EventArgs args) =>
            {
                // This is skipped on the first mark, when nothing has been stored yet.
                if (_selectedListItemLayout != null && _selectedCheckImageView != null && _selectedCategoryImageView != null)
                {
                    SetUnchecked();
                }

                SetChecked(listItemLayout, checkImg, categoryImageSelected);

                // The row is marked before navigating so the selection shows at once.
                _viewModel.NavigateNext(position);
            };


            return view;
        }


        /// <summary>
        /// Applies the selected background and shows the check and the highlighted icon, then
        /// remembers these views for the next SetUnchecked.
        /// </summary>
        private void SetChecked(RelativeLayout listItemLayout, ImageView checkImageView, ImageView categoryimageView)
        {
            listItemLayout.Background = ContextCompat.GetDrawable(_act, Resource.Drawable.rounded_rect_secondary_color_bg);
            checkImageView.Visibility = Android.Views.ViewStates.Visible;
            categoryimageView.Visibility = Android.Views.ViewStates.Visible;

            _selectedCategoryImageView = categoryimageView;
            _selectedCheckImageView = checkImageView;
            _selectedListItemLayout = listItemLayout;
        }

        /// <summary>
        /// Reverses SetChecked on the remembered row. Callers must make sure all three fields are
        /// set first.
        /// </summary>
        private void SetUnchecked()
        {
            _selectedListItemLayout.Background = null;
            _selectedCheckImageView.Visibility = Android.Views.ViewStates.Gone;
            _selectedCategoryImageView.Visibility = ViewStates.Gone;
        }
    }
}
