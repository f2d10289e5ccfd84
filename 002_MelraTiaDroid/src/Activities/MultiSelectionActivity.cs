/*
 * Shows a selection list whose title comes from the "title" intent extra and whose options come
 * from the static VMMultipleSelectionManager.Items. Both are set on the view model before
 * base.OnCreate runs.
 */
using Android.App;
using Android.Views;
using Android.OS;
using Activity = Android.App.Activity;
using MelraTia.App;
using DorroVan;

namespace MelraTia.Droid.Activities
{

	[Activity(Label = "AccountSelectorActivity")]
	public class MultiSelectionActivity
		: BaseListActivity<MultiSelectionViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{
			Window.RequestFeature(WindowFeatures.ActionBar);

			SetContentView(Resource.Layout.activity_multiple_selection);

			Bundle extras = Intent.Extras;
			ViewModel.Title = extras.GetString("title");
			ViewModel.Options = VMMultipleSelectionManager.Items;
			base.OnCreate(bundle);
		}
	}
}
