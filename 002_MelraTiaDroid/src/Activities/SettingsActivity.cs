/*
 * Shows the settings list with the activity_settings layout, which is set before the base class's
 * OnCreate runs.
 */
using Android.App;
using Android.Views;
using Android.OS;
using Activity = Android.App.Activity;
using MelraTia.App;

namespace MelraTia.Droid.Activities
{

	[Activity(Label = "SettingsActivity")]
	public class SettingsActivity
		: BaseListActivity<SettingsViewModel>
	{
		protected override void OnCreate(Bundle bundle)
		{

			SetContentView(Resource.Layout.activity_settings);

			base.OnCreate(bundle);
		}
	}
}
