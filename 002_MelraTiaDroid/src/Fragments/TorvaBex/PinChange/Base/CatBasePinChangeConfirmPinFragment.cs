/*
 * Confirm step of a PIN change. After the base setup runs, it copies the view model's title, info
 * text and button label into PinTitle, PinInfo and ContinueButton, which come from the base class.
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
    public class CatBasePinChangeConfirmPinFragment<T>: BasePINCatFragment<T>
        where T : CatBasePinChangeConfirmPinViewModel, new()
    {
        public override void DefineViewComponents()
        {
            base.DefineViewComponents();
            
            // The casts take the view model through BaseViewModel for the title and
            // CatBasePinViewModel for the two PIN texts; a failed reference cast throws
            // InvalidCastException.
            PinTitle.Text = ((BaseViewModel) ViewModel).Title;
            PinInfo.Text = ((CatBasePinViewModel) ViewModel).PinInfoText;
            ContinueButton.Text = ((CatBasePinViewModel) ViewModel).PinButtonText;
        }
    }
}
