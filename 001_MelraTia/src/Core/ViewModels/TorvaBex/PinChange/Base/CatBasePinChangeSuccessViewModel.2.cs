/*
 * Base for the PIN change success screen, fixing its title and button text and setting the default
 * info message.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using TextResource = MelraTia.Core.Language.TextResource;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeSuccessViewModel : CatBaseSuccessViewModel
    {
        public override string SuccessTitle => LanguageService["Message_cat_pinchangesuccess_title", "!PIN Alterado!", TextResource.MESSAGE];
        public override string SuccessContinueButtonText => LanguageService["Controls_cat_pinchangesuccess_ok_button_text", "!ok!", TextResource.CONTROLS].ToUpper();

        /// <summary>
        /// SuccessInfo is a settable property, so it gets its text once here and a subclass may
        /// replace it afterwards.
        /// </summary>
        public CatBasePinChangeSuccessViewModel() => SuccessInfo = LanguageService["Message_cat_pinchangesuccess_info", "!O PIN para a app CA Teen do jovem foi alterado com sucesso.!", TextResource.MESSAGE];
    }
}
