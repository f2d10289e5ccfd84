/*
 * Abstract base for success screens: subclasses give the title and button texts and define next
 * and close navigation, while SuccessInfo stays settable.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBaseSuccessViewModel : CatBaseViewModel
    {
        public abstract string SuccessTitle { get; }

        public string SuccessInfo { get; set; }

        public abstract string SuccessContinueButtonText { get; }

        public abstract void NavigateNext();
        public abstract void Close();
    }
}
