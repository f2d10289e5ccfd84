/*
 * Popup view model that shows localized deposit instructions together with the user's formatted
 * current-account IBAN. Once the base load finishes, ViewDidLoad awaits the IBAN lookup, formats
 * it, and raises change notifications so the view picks up the new value.
 */
using System.Threading.Tasks;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.Core.ViewModels.Cmd.Popups
{
    public class CmdDepositPopupViewModel : CmdBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CmdDepositPopupNav;

        /// <summary>
        /// Plain field with no change notification, so the view sees its value only through
        /// RaiseAllPropertiesChanged in ViewDidLoad.
        /// </summary>
        public string IBANText;

        public string Info1Text => LanguageService["Message_cmd_deposit_info1",
            "!Porque aderiu à App Exemplo com Chave Móvel Digital!", TextResource.MESSAGE];
        public string Info2Text => LanguageService["Message_cmd_deposit_info2",
            "!PODE beneficiar de vantagens EXCLUSIVAS!", TextResource.MESSAGE].ToUpper();
        public string Info3Text1 => LanguageService["Message_cmd_deposit_info3",
            "!Para movimentar a sua conta DO Banco Exemplo e utilizar o seu cartão de débito virtual efectue um depósito através de transferência bancária para o seu IBAN!",
            TextResource.MESSAGE];
        public string Info3Text2 => LanguageService["Message_cmd_deposit_info3_second_part",
            "!ou através de depósito em qualquer agência do Banco Exemplo.!", TextResource.MESSAGE];
        public string ContinueButtonText => LanguageService["Controls_cmd_deposit_continueButton",
            "!CONTINUAR!", TextResource.CONTROLS].ToUpper();

        public override async Task ViewDidLoad()
        {
            await base.ViewDidLoad();
            IBANText = VMFormatter.IBAN(await GetCurrentAccountIBANAsync(""));
            // Needed because IBANText is a field, not a notifying property.
            RaiseAllPropertiesChanged();
        }
    }
}
