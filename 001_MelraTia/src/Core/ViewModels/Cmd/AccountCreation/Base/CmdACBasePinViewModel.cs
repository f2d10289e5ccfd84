/*
 * Abstract base for a PIN entry screen on CmdBaseViewModel. It holds the PIN component, the texts
 * subclasses must supply and an async next step, and it provides a fixed bold subtitle from the
 * language service.
 */
using DorroVan;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Base;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.Base
{
    public abstract class CmdACBasePinViewModel : CmdBaseViewModel
    {
        public VMUIComponentPIN PinComponent;

        public abstract string CmdPINSubtitleText { get; }
        public abstract string CmdPINButtonText { get; }

        public abstract Task NavigateNextAsync();

        public string CmdPINSubtitleBoldText
        {
            get
            {
                return LanguageService["Message_cmd_sp_subtitlebold", "!Exemplo Mobile!", TextResource.MESSAGE];
            }
        }

        /// <summary>
        /// Defaults to false, so a subclass that does not override this never passes validation.
        /// </summary>
        public virtual bool IsValid() => false;
    }
}
