/*
 * Shows the teen data step of subscription. It inflates its layout and fills a title, a name label
 * and value, and a birth date label and value from the view model, then sets the continue button
 * text. Its only action is continue, which calls NavigateNextAsync. Texts are copied once when the
 * views are defined, and nothing in this class reads them again later.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using MelraTia.Core.ViewModels.TorvaBex.Subscription.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.Subscription.Base
{
    public class CatBaseSubscriptionTeenDataFragment<T> : BaseCatFragment<T>
        where T : CatBaseSubscriptionTeenDataViewModel, new()
    {
        private TextView _teenDataTitle,
                         _teenDataName,
                         _teenDataNameField,
                         _teenDataBirthDate,
                         _teenDataBirthDateField;

        /// <summary>
        /// Adds nothing to the base OnCreate.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // _rootView holds the inflated layout before the base call, and DefineViewComponents
            // looks up every view in it.
            _rootView = inflater.Inflate(Resource.Layout.fragment_cat_subscription_teenage_data, container, false) as ViewGroup;

            base.OnCreateView(inflater, container, savedInstanceState);
            return _rootView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // UpdateContent is empty, so resuming changes nothing here unless a derived class
            // overrides it.
            UpdateContent();
        }
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();

            _teenDataTitle = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_teenage_data_title);
            _teenDataName = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_teenage_data_name);
            _teenDataNameField = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_teenage_data_name_field);
            _teenDataBirthDate = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_teenage_data_date);
            _teenDataBirthDateField = _rootView.FindViewById<TextView>(Resource.Id.fragment_cat_subscription_teenage_data_date_field);

            // Each label and its field value are copied straight from the matching view model
            // property, with no formatting applied here.
            _teenDataTitle.Text = ViewModel.TeenDataTitle;
            _teenDataName.Text = ViewModel.TeenDataName;
            _teenDataNameField.Text = ViewModel.TeenDataNameField;
            _teenDataBirthDate.Text = ViewModel.TeenDataBirthDate;
            _teenDataBirthDateField.Text = ViewModel.TeenDataBirthDateField;

            ContinueButton.Text = ViewModel.TeenDataContinueButtonText;
        }


        public override void BindClicks()
        {
            // Continue is the only control this screen wires.
            ContinueButton.Click += (sender, args) => ViewModel.NavigateNextAsync();
        }

        public override void UpdateContent()
        {
        }
    }
}
