/*
 * Success screen for PIN change; it only narrows the generic success base to the PIN-change
 * success view model.
 */
using Android.OS;
using MelraTia.Core.ViewModels.TorvaBex.PinChange.Base;
using MelraTia.Droid.Activities.TorvaBex.Base;

namespace MelraTia.Droid.Activities.TorvaBex.PinChange.Base
{
    public class CatBasePinChangeSuccessActivity<T> : CatBaseSuccessActivity<T> where T : CatBasePinChangeSuccessViewModel, new()
    {
    }
}
