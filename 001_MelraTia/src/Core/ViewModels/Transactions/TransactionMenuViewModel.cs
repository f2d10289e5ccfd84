/*
 * Builds the tab menu for moving money, which has two sections: payments with four options and
 * transfers with three. Each option pairs a localized title and an icon name with a delegate to
 * one of the private navigation methods. The UI calls `NavigateToOption` with a section and row
 * index, which finds the matching option and runs its delegate. Each delegate logs an analytics
 * transition from this screen, then asks the navigation service to open the target.
 */
using MelraTia.App;
using MelraTia.Core.Language;
using MelraTia.Core.Models;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels.Base;
using System;
using System.Collections.Generic;

namespace MelraTia.Core.ViewModels.Transactions
{
    /// <summary>
    /// Transaction menu view model.
    /// </summary>
    public class TransactionMenuViewModel : CABaseViewModel
    {
        /// <summary>
        /// Section order and option order define the indices `NavigateToOption` expects. Reordering
        /// the lists changes which screen each row opens.
        /// </summary>
        public List<TabMenuSection> MenuSections { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MelraTia.Core.ViewModels.Transactions.TransactionMenuViewModel"/> class.
        /// </summary>
        public TransactionMenuViewModel()
        {
            // The title is set before the menu is built. Both come from the language service at
            // construction time, so a later language change is not reflected until a new instance
            // is created.
            Title = this.LanguageService["Menu_Title_Movimentar", "!Movimentar!", TextResource.MENUS];

            this.Initialization();
        }

        private void Initialization()
        {
            // Payment section, section index 0. Rows 0 to 3 open services/purchases,
            // communications, state and social security payments, in that order.
            var paymentMenuOptions = new List<TabMenuOption>
            {
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_PagamentoServicosCompras", "!Serviço/Compras!", TextResource.MENUS],
                    IconName = "icon_payment_service",
                    GoTo = ()=>GoToServicesPayments()
                },
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_PagamentoComunicacoes", "!Comunicações!", TextResource.MENUS],
                    IconName = "icon_payment_comunication",
                    GoTo = ()=>GoToCellphonePayment()
                },
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_PagamentoEstado", "!Estado!", TextResource.MENUS],
                    IconName = "icon_payment_state",
                    GoTo = ()=>GoToStatePayments()
                },
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_PagamentoSS", "!Segurança Social!", TextResource.MENUS],
                    IconName = "icon_payment_social",
                    GoTo = ()=>GoToSocialSecurityPayments()
                }
            };

            // Transfer section, section index 1. Rows 0 to 2 open the `GoToJalriRo` target, other
            // national institutions and immediate transfer.
            var transferMenuOptions = new List<TabMenuOption>
            {
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_EntreContasCA", "!Entre Contas Northwind!", TextResource.MENUS],
                    IconName = "icon_payment_ca",
                    GoTo = ()=>GoToJalriRo()
                },
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_ParaOutrasInstituicoesNacionais", "!Para outras instituições nacionais!", TextResource.MENUS],
                    IconName = "icon_payment_external",
                    GoTo = ()=>GoToInterBankTransfer()
                },
                new TabMenuOption
                {
                    Title = this.LanguageService["Menu_Title_Transferencia_Imediata", "!Imediata!", TextResource.MENUS],
                    IconName = "icon_payment_instant",
                    GoTo = ()=>GoToImmediateTransfer()
                }
            };

            // Section titles are upper-cased after localization, whatever casing the resource
            // returns.
            MenuSections = new List<TabMenuSection>()
            {
                new TabMenuSection
                {
                    SectionTitle = this.LanguageService["Message_Transaction_Payments_SectionTitle", "!PAGAR!", TextResource.MESSAGE].ToUpper(),
                    MenuOptions = paymentMenuOptions
                },
                new TabMenuSection
                {
                    SectionTitle = this.LanguageService["Message_Transaction_Transfers_SectionTitle", "!TRANSFERIR!", TextResource.MESSAGE].ToUpper(),
                    MenuOptions = transferMenuOptions
                }
            };
        }

        /// <summary>
        /// Each of these handlers first logs the transition from `AnalyticsScreenName` to its
        /// target event, then navigates. The event is recorded even if navigation does nothing.
        /// </summary>
        private void GoToServicesPayments()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.ServicesPaymentNav);
            NavigationService.GoToServicesPayments();
        }

        private void GoToCellphonePayment()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.CellphonePaymentNav);
            NavigationService.GoToCellphonePayment();
        }

        private void GoToStatePayments()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.StatePaymentsNav);
            NavigationService.GoToStatePayments();
        }

        private void GoToSocialSecurityPayments()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.SocialSecurityPaymentsNav);
            NavigationService.GoToSocialSecurityPayments();
        }

        private void GoToJalriRo()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.PelneRexTransferNav);
            NavigationService.GoToJalriRo();
        }

        private void GoToInterBankTransfer()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.InterBankTransferNav);
            NavigationService.GoToInterBankTransfer();
        }

        private void GoToImmediateTransfer()
        {
            EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsScreenName, AnalyticsEvents.ImmediateTransferNav);
            NavigationService.GoToImmediateTransfer();
        }

        /// <summary>
        /// Navigates to option.
        /// </summary>
        /// <param name="section">Section.</param>
        /// <param name="row">Row.</param>
        public void NavigateToOption(int section, int row)
        {
            // Indices are not checked, so values outside the lists throw from the `List` indexer.
            // Example: (1, 2) selects the third transfer option and opens immediate transfer,
            // while (0, 0) opens services payments.
            var option = MenuSections[section].MenuOptions[row];
            option.GoTo();
        }
    }
}
