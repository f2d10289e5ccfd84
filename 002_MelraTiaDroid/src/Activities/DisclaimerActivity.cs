using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using MelraTia.App;
using MelraTia.Droid.Utils;

namespace MelraTia.Droid.Activities
{
    /// <summary>
    /// The disclaimer page activity class representing the disclaimer view.
    /// </summary>
    [Activity(Label = "DisclaimerActivity")]
    public class DisclaimerActivity : BaseViewModelActivity<DisclaimerViewModel>
    {
        /// <summary>
        /// The web view.
        /// </summary>
        private WebView _webView;

        /// <summary>
        /// The buttonReject view, which BindClicks binds to the accept button (text and action).
        /// </summary>
        private Button _buttonReject;

        /// <summary>
        /// The buttonAccept view, which BindClicks binds to the reject button (text and action).
        /// </summary>
        private Button _buttonAccept;

        /// <summary>
        /// Called when the view is created, initializes the components.
        /// </summary>
        /// <param name="bundle">Bundle for the page intent.</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The title feature is requested before any content is set.
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.activity_disclaimer);
            base.OnCreate(bundle);

            // No up arrow is shown, so the contract has to be accepted or rejected with the
            // buttons.
            this.ActionBar?.SetDisplayHomeAsUpEnabled(false);
            // After accepting, the flow continues as after a login; rejecting runs its own
            // callback.
            this.ViewModel.CallAfterSignContract = FinishBlockStatic.CallAfterLogin;
            this.ViewModel.CallIfSignContractRejected = FinishBlockStatic.CallIfSignContractRejected;
        }
        
        /// <summary>
        /// Defines the activity view components.
        /// </summary>
        public override void DefineViewComponents()
        {
            _webView = FindViewById<WebView>(Resource.Id.disclaimerWebView);
            // A transparent background lets the layout behind the web content show through.
            _webView.SetBackgroundColor(Android.Graphics.Color.Transparent);
            _buttonReject = FindViewById<Button>(Resource.Id.buttonReject);
            _buttonAccept = FindViewById<Button>(Resource.Id.buttonAccept);
        }

        /// <summary>
        /// Updates the view content.
        /// </summary>
        public override void UpdateContent() { }

        /// <summary>
        /// Binds the view button clicks.
        /// </summary>
        public override void BindClicks()
        {
            // The web view is bound to its view model component.
            _webView.Bind(ViewModel.DisclaimerWebView);
            _buttonReject.Bind(ViewModel.AcceptButton);
            _buttonAccept.Bind(ViewModel.RejectButton);
        }
    }
}
