/*
 * Abstract base for the virtual card PIN screens on CmdBaseAccountCreationViewModel. It holds the
 * PIN component, provides the shared cancel text, bold subtitle and account-opening title, and
 * leaves the per-screen texts, back-button flag, validation and next step to subclasses such as
 * the set and confirm PIN view models.
 */
using DorroVan;
using MelraTia.Core.Language;
using MelraTia.Core.ViewModels.Cmd.Base;
using System.Threading.Tasks;

namespace MelraTia.Core.ViewModels.Cmd.AccountCreation.Base
{
    public abstract class CmdACVCBasePinViewModel : CmdBaseAccountCreationViewModel
    {
        public VMUIComponentPIN PinComponent;

        public string CancelButtonText
        {
            get
            {
                return LanguageService["Button_cmd_acvcpin_cancel", "!Cancelar!", TextResource.CONTROLS].ToUpper();
            }
        }

        public abstract string SubtitleText { get; }
        public abstract string CmdPINSubtitleText { get; }
        public abstract string CmdPINButtonText { get; }

        public abstract bool HasBackButton { get; }

        public string CmdPINSubtitleBoldText
        {
            get
            {
                return LanguageService["Message_cmd_sp_subtitlebold", "!Exemplo Mobile!", TextResource.MESSAGE];
            }
        }

        public abstract Task NavigateNextAsync();

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            // Assigned after the base load finishes, so this title is the value left in place for
            // both PIN screens.
            Title = LanguageService["Message_cmd_acvcpin_title", "!Abertura de conta!", TextResource.MESSAGE];
        }

        /// <summary>
        /// Defaults to false, so a subclass must override this for its PIN to pass validation.
        /// </summary>
        public virtual bool IsValid() => false;
    }
}
