/*
 * Abstract base for error screens: subclasses supply the title, info and button texts, and decide
 * what closing the screen or trying again does.
 */
using MelraTia.App;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBaseErrorViewModel : CatBaseViewModel
    {
        public abstract string ErrorTitle { get; }
        public abstract string ErrorInfo { get; }
        public abstract string ErrorContinueButtonText { get; }
        public abstract void Close();
        public abstract void TryAgain();
    }
}
