/*
 * Form screen for an interbank transfer. It uses the shared recycler form layout and binds the
 * confirm button to InterbankTransferViewModel.ConfirmButton after the base class bindings.
 */
using Android.App;

using Android.OS;

using MelraTia.App;
using MelraTia.Droid.Utils;


namespace MelraTia.Droid.Activities.Payment
{
    [Activity(Label = "InterBankTransferActivity")]
    public class InterBankTransferActivity : BaseFormActivity<InterbankTransferViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Droid.Resource.Layout.Fragment_Form_Recycler);
            base.OnCreate(bundle);

        }

        public override void BindClicks()
        {
            base.BindClicks();

            ComponentBinder.Bind(FindViewById<Android.Widget.Button>(Resource.Id.fragment_form_button_confirm),
                ViewModel.ConfirmButton);
        }

    }
}
