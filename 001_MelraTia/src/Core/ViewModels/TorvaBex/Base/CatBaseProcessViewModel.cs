/*
 * Abstract base for multi-step processes: subclasses give the step count and the message and
 * answer texts for the dialog that confirms cancelling.
 */
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBaseProcessViewModel : CatBaseViewModel
    {
        public abstract int TotalSteps { get; }
        public abstract string CatProcessDialogConfirmationCancelMessage { get; }
        public abstract string CatProcessDialogConfirmationCancelPositive { get; }
        public abstract string CatProcessDialogConfirmationCancelNegative { get; }
    }
}
