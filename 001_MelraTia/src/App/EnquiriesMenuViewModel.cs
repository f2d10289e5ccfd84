/*
 * Builds the enquiries menu as one untitled section with three options (integrated position,
 * balance and movements, IBAN), each holding a localized title, an icon name and a GoTo delegate.
 * The view picks an option by section and row through NavigateToOption, which runs that delegate.
 * Each delegate first looks its operation id up in EvreTor.Instance.UnavailableOperations. If the
 * id is present, it shows a localized unavailable alert titled with the option name. Otherwise it
 * records the navigation with the analytics service and asks NavigationService to open the screen.
 */
using System;
using System.Collections.Generic;

using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using MelraTia.Core.Enum;
using MelraTia.Core.Language;
using MelraTia.Core.Models;

namespace MelraTia.App
{
    public class EnquiriesMenuViewModel : CABaseViewModel
    {
        public EnquiriesMenuViewModel()
        {
            Title = EvreTor.Instance.LanguageService["Menu_Title_Consultas", "!Consultas!", TextResource.MENUS];
            // Runs in the constructor, so MenuSections is already filled when construction ends;
            // NavigateToOption indexes into it.
            Initialization();
        }

        public override string AnalyticsScreenName => AnalyticsEvents.EnquiriesNav;

        /// <summary>
        /// Menu options with navigation action delegate
        /// </summary>
        public List<TabMenuSection> MenuSections { get; set; }

        private void Initialization()
        {
            // List order is the row index used by NavigateToOption: row 0 integrated position, row
            // 1 balance and movements, row 2 IBAN.
            List<TabMenuOption> options = new List<TabMenuOption>()
            {
                new TabMenuOption(){ Title = LanguageService["Menu_Title_PosicaoIntegrada", "!Posição Integrada!", TextResource.MENUS], IconName = "icon_enquiries_integratedposition", GoTo = () => GoToIntegratedPosition()},
                new TabMenuOption(){ Title = LanguageService["Menu_Title_SaldosEMovimentos", "!Saldos e Movimentos!", TextResource.MENUS], IconName = "icon_enquiries_balance", GoTo = () => GoToBalanceAndMovements()},
                new TabMenuOption(){ Title = LanguageService["Menu_Title_Iban", "!IBAN!", TextResource.MENUS], IconName = "icon_enquiries_iban", GoTo = () => GoToIban()}
            };
            MenuSections = new List<TabMenuSection>()
            {
                new TabMenuSection()
                {
                    // There is exactly one section, so the only valid section index for
                    // NavigateToOption is 0.
                    SectionTitle = string.Empty,
                    MenuOptions = options
                }
            };
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("enquiries");
            base.ViewWillAppear();
        }

        public override void ShowUnavailableMessage(string title)
        {
            var language = EvreTor.Instance.LanguageService;
            // The {0} in the localized template is replaced by the option title; with the fallback
            // template, the title "IBAN" gives "IBAN indisponível".
            var message = string.Format(language["Ecra_Message_titulo_indisponivel", "{0} indisponível", TextResource.MESSAGE], title);
            var details = language["Ecra_Message_indisponivel", "!De momento, a operação pretendida não se encontra disponível.\nPor favor, tente mais tarde.!", TextResource.MESSAGE];
            EvreTor.Instance.AlertsService.ShowAlert(message, details, "Ok", null, true);
        }

        /// <summary>
        /// Go to Integrated position screen if available
        /// </summary>
        private void GoToIntegratedPosition()
        {
            // Only the presence of the key matters; the dictionary value is not read.
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PosicaoIntegrada))
            {
                // This title lookup falls back to an empty string, whereas the other two options
                // fall back to their default titles.
                ShowUnavailableMessage(LanguageService["Menu_Title_PosicaoIntegrada", string.Empty, TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.EnquiriesNav, AnalyticsEvents.IntegratedPositionNav);
                NavigationService.GoToIntegratedPosition();
            }
        }

        /// <summary>
        /// Go to Balance and movements screen if available
        /// </summary>
        private void GoToBalanceAndMovements()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.SaldosMovimentos))
            {
                ShowUnavailableMessage(LanguageService["Menu_Title_SaldosEMovimentos", "!Saldos e Movimentos!", TextResource.MENUS]);
            }
            else
            {
                // Sets MovementsManager.NavigatedFromDashboard to false before navigating; this is
                // the only option here that touches that flag.
                MovementsManager.NavigatedFromDashboard = false;
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.EnquiriesNav, AnalyticsEvents.BalanceAndMovementsNav);
                NavigationService.GoToBalanceAndMovements();
            }
        }

        /// <summary>
        /// Go to Iban screen if available
        /// </summary>
        private void GoToIban()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.IBAN))
            {
                ShowUnavailableMessage(LanguageService["Menu_Title_Iban", "!IBAN!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.EnquiriesNav, AnalyticsEvents.IbanNav);
                NavigationService.GoToIban();
            }
        }

        /// <summary>
        /// Goes to a specific screen
        /// </summary>
        /// <param name="section">Index of the TabMenuSection where the selected option is located.</param>
        /// <param name="row">Index of the TabMenuOption inside the TabMenuSection.</param>
        public void NavigateToOption(int section, int row)
        {
            // There is no bounds check, so an out-of-range section or row throws
            // ArgumentOutOfRangeException from the List indexer.
            var option = MenuSections[section].MenuOptions[row];
            option.GoTo();
        }
    }
}
