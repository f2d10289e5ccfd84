/*
 * Define-PIN step of a PIN change, typed to a set-PIN view model. It fills the inherited title,
 * info and continue button texts from the view model once the base setup has run.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AlriTo.Core.ViewModel;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.TorvaBex.PinChange.Base;
using MelraTia.Droid.Fragments.TorvaBex.Base;

namespace MelraTia.Droid.Fragments.TorvaBex.PinChange.Base
{
    public class CatBasePinChangeDefinePinFragment<T>: BasePINCatFragment<T>
        where T : CatBasePinChangeSetPinViewModel, new()
    {
        /// <summary>
        /// The texts are written only after base.DefineViewComponents has returned, so they are set
        /// on whatever views the base has prepared.
        /// </summary>
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            
            PinTitle.Text = ((BaseViewModel) ViewModel).Title;
            PinInfo.Text = ((CatBasePinViewModel) ViewModel).PinInfoText;
            ContinueButton.Text = ((CatBasePinViewModel) ViewModel).PinButtonText;
        }
    }
}
