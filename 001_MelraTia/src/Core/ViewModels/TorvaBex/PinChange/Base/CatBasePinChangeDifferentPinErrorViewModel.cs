/*
 * Supplies the localized title, info text and upper-cased button text for the screen shown when
 * the confirmed PIN does not match the first one. Subclasses add the Close and TryAgain navigation
 * for each flow.
 */
using System;
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangeDifferentPinErrorViewModel : CatBaseErrorViewModel
    {
        public override string ErrorTitle
        {
            get => LanguageService["Message_cat_pinchangedifferentpinerror_title", "!Os PIN Inseridos não Coincidem!", TextResource.MESSAGE];
        }
        public override string ErrorInfo
        {
            get => LanguageService["Message_cat_pinchangedifferentpinerror_info", "!Defina novamente o PIN numérico de 6 algarismos para a app Zeta do jovem.!", TextResource.MESSAGE];
        }
        public override string ErrorContinueButtonText
        {
            // ToUpper without arguments follows the current culture's casing rules.
            get => LanguageService["Controls_cat_pinchangedifferentpinerror_continue_button_text", "!tentar novamente!", TextResource.CONTROLS].ToUpper();
        }

    }
}
