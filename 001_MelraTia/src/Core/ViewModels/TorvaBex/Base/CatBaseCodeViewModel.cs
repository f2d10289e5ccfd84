/*
 * Abstract base for screens where a user enters a code: subclasses supply the title, info, resend
 * and continue texts, and implement sending a code and requesting a new one.
 */
using System.Threading.Tasks;
using MelraTia.App;
using MelraTia.Core.ViewModels.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.Base
{
    public abstract class CatBaseCodeViewModel : CatBaseViewModel
    {
        public abstract string CodeTitle { get; }
        public abstract string CodeInfo { get; }
        public abstract string CodeResend { get; }
        public abstract string CodeContinueButtonText { get; }

        public abstract Task SendCode(string code);
        public abstract Task RequestNewCode();
    }
}
