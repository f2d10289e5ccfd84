/*
 * Builds a title-and-subtitle row whose layout is chosen from the entry's type, with any unlisted
 * type getting the default layout. After the base setup, both texts are filled and halved on
 * narrow devices. The icon-left type also gets its icon bound, and an optional background colour
 * is applied. An empty title is then filled with the subtitle text.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using MelraTia.Droid.Utils;
using MelraTia.ViewModels;
using DorroVan;
using Android.Widget;

namespace MelraTia.Droid.Views.ListViewCell
{
    class SubtitleInlineListViewCell : BaseListViewCell
    {
        public SubtitleInlineListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

        public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
        {
            var entry = (VMListEntrySubtitleInline)entryList;
            int resource;

            // Both text views are looked up and written without null checks, so every layout
            // chosen here must contain the title and subtitle ids.
            switch (entry.Type)
            {
                case SubtitleInlineType.Default:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item;
                    break;
                case SubtitleInlineType.IconLeft:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item_icon;
                    break;
                case SubtitleInlineType.Progress:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item_progress;
                    break;
                case SubtitleInlineType.ProgressIconLeft:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item_progress_icon;
                    break;
                case SubtitleInlineType.ProgressWithoutSubTitle:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item_progress_without_subTitle;
                    break;
                default:
                    resource = Resource.Layout.subtitle_inline_list_view_cell_item;
                    break;
            }

            var view = SetCellBase(resource, position, activity, parent, entryList);

			TextView textViewSubTitle = view.FindViewById(Resource.Id.tvSubtitleInlineItemSubtitle) as TextView;
			textViewSubTitle.Text = entry.SubtitleLabel.Text;

			TextView textViewTitle = view.FindViewById(Resource.Id.tvSubtitleInlineItemTitle) as TextView;
			textViewTitle.Text = entry.TitleLabel.Text;

			if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
			    textViewTitle.SetTextSize(ComplexUnitType.Px, textViewTitle.TextSize/2);
		    	textViewSubTitle.SetTextSize(ComplexUnitType.Px, textViewSubTitle.TextSize/2);
            }

            // Only the IconLeft type binds the left image from the entry.
            if (entry.Type.Equals(SubtitleInlineType.IconLeft))
            {
                var imageViewImage = view.FindViewById(Resource.Id.iconLeft) as ImageView;
                ComponentBinder.Bind(imageViewImage, entry.LeftImage.ImageName, activity);
            }

            // With a null colour, whatever background the layout defines stays in place.
            if (entry.BackgroundColor != null)
                view.SetBackgroundColor(entry.BackgroundColor.GetColorFromComponentColor());

			// This runs after resizing, so the copied subtitle text takes the title's already
			// halved size.
			if (textViewTitle.Text.Equals(string.Empty))
				textViewTitle.Text = textViewSubTitle.Text;
			
			return view;
        }
    }
}
