/*
 * Adds a settable amount text to the shared completion-screen base for derived screens.
 */
using MelraTia.Core.ViewModels.MyProject.Base;

namespace MelraTia.Core.ViewModels.MyProject.MpComplete
{
    public abstract class MpBaseValueCompleteViewModel : MpBaseCompleteViewModel
    {
        public string ReinforcementAmountString { get; set; }
    }
}
