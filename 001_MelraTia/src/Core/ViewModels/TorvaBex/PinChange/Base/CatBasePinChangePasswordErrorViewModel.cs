/*
 * Supplies the localized title, info text and upper-cased button text for the error screen reached
 * when the password challenge of the PIN change fails. Subclasses add the navigation for each
 * flow.
 */
using System;
using AlriTo.Core.Data;
using AlriTo.Core.Framework.Proxies.Particulares;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.TorvaBex.Base;
using MelraTia.Core.ViewModels.UIComponents;

namespace MelraTia.Core.ViewModels.TorvaBex.PinChange.Base
{
    public abstract class CatBasePinChangePasswordErrorViewModel : CatBaseErrorViewModel
    {
        public override string ErrorTitle 
        {
            get => LanguageService["Message_cat_pinchangepassworderror_title", "!Password Inválida!", TextResource.MESSAGE]; 
        }
        public override string ErrorInfo 
        {
            get => LanguageService["Message_cat_pinchangepassworderror_info", "!A password fornecida não está correcta. \nPor favor tente novamente.!", TextResource.MESSAGE]; 
        }
        public override string ErrorContinueButtonText
        {
            // This key uses the shorter cat_passworderror prefix, unlike the two
            // pinchangepassworderror keys above.
            get => LanguageService["Controls_cat_passworderror_continue_button_text", "!voltar!", TextResource.CONTROLS].ToUpper(); 
        }
    }
}
