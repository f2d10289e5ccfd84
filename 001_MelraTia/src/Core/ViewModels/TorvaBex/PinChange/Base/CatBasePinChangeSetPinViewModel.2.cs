/*
 * Concrete set-PIN screen for the PIN change flow: supplies its texts and accepts the PIN only
 * when the PIN component reports it as valid.
 */
using MelraTia.App;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.UIComponents;
using TextResource = MelraTia.Core.Language.TextResource;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public class CatBasePinChangeSetPinViewModel : CatBasePinViewModel
    {
        public override string PinTitleText => LanguageService["Message_cat_setpin_title", "!Definir PIN!", TextResource.MESSAGE];
        public override string PinInfoText => LanguageService["Message_cat_setpin_info", "!Defina um PIN numérico de 6 algarismos para a app CA Teen do jovem.!", TextResource.MESSAGE];
        public override string PinButtonText => LanguageService["Controls_cat_setpin_continue_button_text", "!continuar!", TextResource.CONTROLS].ToUpper();

        public CatBasePinChangeSetPinViewModel()
        {
            BackNavigationEnable = true;
            // The base constructor has already created a PinComponent; this replaces it with a
            // fresh one from the same factory.
            PinComponent = CAUIComponentFactory.CustomPin();
        }

        public override bool CanNavigateBack(out bool popOne)
        {
            popOne = false;
            return true;
        }
        public override void NavigateBack() => BackNavigationAction();

        /// <summary>
        /// Delegates entirely to the check of the component assigned in this constructor.
        /// </summary>
        public override bool IsValid() => PinComponent.IsValidPIN();
    }
}
