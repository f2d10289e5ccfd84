/*
 * Builds a title-and-subtitle row whose layout depends on the entry's presentation type, then
 * fills and sizes the texts. It subscribes to the entry's update event so later changes to
 * visibility or text reach the same views on the UI thread. The subtitle view is treated as
 * optional wherever it is null-checked.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using MelraTia.ViewModels;
using Android.Widget;
using DorroVan;

namespace MelraTia.Droid.Views.ListViewCell
{
	class SubtitleListViewCell : BaseListViewCell
	{		
        public SubtitleListViewCell(Context activity, IAttributeSet attrs) : base(activity, attrs) { }

		public static Android.Views.View GetCell(Context activity, int position, VMListEntry entryList, Android.Views.View convertView, ViewGroup parent)
		{	
			VMListEntrySubtitle listEntrySubtitle = (VMListEntrySubtitle)entryList;

			// Any type not matched below uses the normal layout.
			int layoutResource = Resource.Layout.subtitle_list_view_cell_normal_item;

			if (listEntrySubtitle.Type.Equals(PresentationType.BigBold))
			{
				layoutResource = Resource.Layout.subtitle_list_view_cell_big_bold_item;
			}
			else if (listEntrySubtitle.Type.Equals(PresentationType.WithoutSubTitle))
			{
				layoutResource = Resource.Layout.subtitle_list_view_cell_without_subtitle_item;
			}
			else if (listEntrySubtitle.Type.Equals(PresentationType.Big))
			{
				layoutResource = Resource.Layout.subtitle_list_view_cell_bigger_item;
			}
			else if (listEntrySubtitle.Type.Equals(PresentationType.ExtraBold))
			{
				layoutResource = Resource.Layout.subtitle_list_view_cell_extra_bold;
			}

            var view = SetCellBase(layoutResource, position, activity, parent, entryList);

			TextView textViewTitle = (TextView)view.FindViewById(Resource.Id.tvSubtitleItemTitle);
			TextView textViewSubTitle = (TextView)view.FindViewById(Resource.Id.tvSubtitleItemSubtitle);

			// Every type except WithoutSubTitle writes the subtitle here without a null check, so
			// those layouts must contain the subtitle view.
			if (!listEntrySubtitle.Type.Equals(PresentationType.WithoutSubTitle))
            {
				textViewSubTitle.Text = listEntrySubtitle.SubtitleLabel.Text;
            }

			textViewTitle.Text = listEntrySubtitle.TitleLabel.Text;

			// An empty title is replaced by the subtitle text, and the subtitle is cleared, which
			// moves the text into the title slot.
			if (string.IsNullOrEmpty(textViewTitle.Text))
			{
				textViewTitle.Text = listEntrySubtitle.SubtitleLabel.Text;
				if (textViewSubTitle != null)
				{
					textViewSubTitle.Text = "";
				}
			}

			if (!TalbeRaApplication.Instance.DeviceWidthBiggerWidthThan600)
            {
			    textViewTitle.SetTextSize(ComplexUnitType.Px, textViewTitle.TextSize/2);
				if (textViewSubTitle != null)
					textViewSubTitle.SetTextSize(ComplexUnitType.Px, textViewSubTitle.TextSize/2);
            }

			if (textViewSubTitle != null)
				textViewSubTitle.Visibility = listEntrySubtitle.IsVisible ? ViewStates.Visible : ViewStates.Gone;

			textViewTitle.Visibility = listEntrySubtitle.IsVisible ? ViewStates.Visible : ViewStates.Gone;

			var act = (Activity)activity;

			// A new handler capturing these views is added each time GetCell runs for this entry.
			// Its work is posted to the UI thread, so view changes happen there whatever thread
			// raises the event.
			listEntrySubtitle.UpdateComponentEvent += delegate 
			{
				act.RunOnUiThread(() =>
				{
					// This path does not move the subtitle into an empty title. When the subtitle
					// view is missing, it hides the title even if the entry is visible.
					if (textViewSubTitle != null && listEntrySubtitle.IsVisible)
					{
						textViewSubTitle.Visibility = ViewStates.Visible;
						textViewTitle.Visibility = ViewStates.Visible;

						if (!listEntrySubtitle.Type.Equals(PresentationType.WithoutSubTitle))
						{
							textViewSubTitle.Text = listEntrySubtitle.SubtitleLabel.Text;
						}

						textViewTitle.Text = listEntrySubtitle.TitleLabel.Text;
					}
					else
					{
						if (textViewSubTitle != null)
							textViewSubTitle.Visibility = ViewStates.Gone;
						textViewTitle.Visibility = ViewStates.Gone;
					}
				});
			};
            
            return view;
		}			
	}
}
