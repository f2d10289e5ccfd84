/*
 * Backs the screen where the user picks the deposit account for a credit before the pre-hire step.
 * Every label is looked up in LanguageService by key, with a bang-wrapped fallback text. The
 * account selector entry is built once in the constructor. GoToPreHire clears a flag in the shared
 * document cache, opens the pre-hire screen and logs that move.
 */
using System;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Language;
using MelraTia.ViewModels;
using MelraTia.App;
using MelraTia.Core.Services.CAPronto;
using MelraTia.Core.Input.ObsaBex;
using DorroVan;
using MelraTia.Core.Output.ObsaBex;
using MelraTia.Core.Utils;

namespace MelraTia.Core.ViewModels.ObsaBex
{
    public class CapAssociatedAccountViewModel : CaProntoBaseViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.CapAssociatedAccountNav;
        public string AssociatedAccountTitle { get => LanguageService["Message_Label_cap_assoc_account_title", "!Pré-contratação!", TextResource.MESSAGE]; }
        public string AssociatedAccountSubtitle { get => LanguageService["Message_Label_cap_assoc_account_subtitle", "!Escolha a conta de depósito à ordem de contratação do!", TextResource.MESSAGE]; }
        public string AssociatedAccountSubtitleBold { get => LanguageService["Message_Label_cap_assoc_account_subtitle_bold", "!EXEMPLO PRONTO!", TextResource.MESSAGE].ToUpper(); }
        public string AssociatedAccount { get => LanguageService["Message_Label_cap_assoc_account_account", "!Conta DO associada!", TextResource.MESSAGE]; }
        public string AssociatedChangeButton { get => LanguageService["Controls_Button_cap_assoc_account_another", "!Associar outra conta DO!", TextResource.CONTROLS]; }
        public string AssociatedButton { get => LanguageService["Controls_Button_cap_assoc_account_associate_account", "!ASSOCIAR CONTA!", TextResource.CONTROLS].ToUpper(); }

        public CAListEntryAccountSelector AccountSelectorListEntry { get; private set; }

        public CapAssociatedAccountViewModel()
        {
            // The selector is set up once per view model instance, for use outside the dashboard
            // and reading the cached CAP account list.
            AccountSelectorListEntry = new CAListEntryAccountSelector
            {
                dashboard = false,
                UseCapAccountsCache = true
            };
        }

        public override void ViewWillAppear()
        {

            // The location ID is set on the shared singleton before the base call, so the base
            // ViewWillAppear logic already sees this screen's ID.
            EvreTor.Instance.LocationID = GetLocationIDString("capassociatedaccount");

            base.ViewWillAppear();
        }

        public void GoToPreHire()
        {
            // The pre-hire document is marked as not yet read, so each entry into pre-hire from
            // here starts with this flag false.
            EvreTor.Instance.CapDocCache.PHFINPdfRead = false;
            NavigationService.GoToCapPreHire();
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.CapAssociatedAccountNav, AnalyticsEvents.CapPreHireNav);
        }
    }
}
