using Android.App;
using Android.OS;
using MelraTia.Droid.Fragments;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The contacts page activity class representing the view that displays the contacts.
    /// </summary>
    [Activity(Label = "ContactsActivity")]
    public class ContactsActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The no-title feature is requested before the content view is set, as the window
            // requires.
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_contacts);
            base.OnCreate(bundle);

            // An up arrow is shown in the action bar, when the window has one.
            this.ActionBar?.SetDisplayHomeAsUpEnabled(true);

            // The fragment goes into the container from the layout, so SetContentView must run
            // before this.
            SupportFragmentManager.BeginTransaction()
                .Add(Resource.Id.fragment_container, new ContactsFragment())
                .Commit();
        }
    }
}
