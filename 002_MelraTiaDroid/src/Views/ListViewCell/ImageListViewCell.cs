/*
 * Builds a list row that shows one image. The base setup inflates the image layout, and the image
 * name from the entry is bound to its ImageView.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using MelraTia.Droid.Views.ListViewCell;
using MelraTia.ViewModels;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class ImageListViewCell : BaseListViewCell
	{
        public ImageListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{
			VMListEntryImage listEntryImage = (VMListEntryImage)entryList;

            var view = SetCellBase(Resource.Layout.image_list_view_cell_item, position, activity, parent, entryList);

            ImageView image = view.FindViewById<ImageView>(Resource.Id.ivImageItem);

            ((Activity)activity).RunOnUiThread(() =>
            {
                Utils.ComponentBinder.Bind(image, listEntryImage.Image.ImageName, activity);             
            });

            return view;
		}
	}
}
