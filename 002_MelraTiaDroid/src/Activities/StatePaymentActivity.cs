/*
 * Form screen for a state payment. It sets the shared recycler form layout before base setup and
 * binds the confirm button to StatePaymentViewModel.ConfirmButton.
 */
using Android.App;

using Android.OS;

using MelraTia.App;
using MelraTia.Droid.Utils;


namespace MelraTia.Droid.Activities
{
    [Activity(Label = "StatePaymentActivity")]
    public class StatePaymentActivity : BaseFormActivity<StatePaymentViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Droid.Resource.Layout.Fragment_Form_Recycler);
            base.OnCreate(bundle);
        }

        public override void BindClicks()
        {
            // The base class bindings are applied before the confirm button is bound.
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Android.Widget.Button>(Resource.Id.fragment_form_button_confirm),
                ViewModel.ConfirmButton);
        }


    }

}
