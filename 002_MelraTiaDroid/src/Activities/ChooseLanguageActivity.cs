using Android.App;
using Android.OS;
using MelraTia.App;
using MelraTia.Droid.Adapters;
using Android.Widget;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The choose language page activity class representing the choose language view
    /// </summary>
    [Activity(Label = "ChooseLanguageActivity")]
    public class ChooseLanguageActivity : BaseListActivity<ChooseLanguageViewModel>
    {
        /// <summary>
        /// Called when the view is created, intializes the list.
        /// </summary>
        /// <param name="bundle">Bundle for the page intent.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The no-title feature must be requested before any content is added to the window, so
            // it comes before the base call.
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            base.OnCreate(bundle);
            
            SetContentView(Resource.Layout.activity_choose_language);

            // The view model is notified once the layout is in place.
            this.ViewModel.ViewDidLoad();
        }

        /// <summary>
        /// Binds the view button clicks.
        /// </summary>
        public override void BindClicks() { }

        /// <summary>
        /// Updates the view content.
        /// </summary>
        public override void UpdateContent() { }

        /// <summary>
        /// Defines the activity view components
        /// </summary>
        public override void DefineViewComponents() { }
    }
}
