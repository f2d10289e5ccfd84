/*
 * Builds the payments menu screen: four entries, each pairing a localized label and icon with a
 * handler. Every time the screen is about to appear, it sets the app's location ID, runs the base
 * logic, and then rebuilds the list. Each handler first looks up its AppOperationId in
 * EvreTor.Instance.UnavailableOperations. If the operation is listed, the handler shows an alert
 * titled with that entry's label. If not, it reports the navigation to the analytics service and
 * then calls the matching NavigationService route. The handlers are synchronous, so they are
 * wrapped in lambdas that return already-completed tasks.
 */
using MelraTia.Core.Language;
using MelraTia.Core.Enum;
using System.Threading.Tasks;
using MelraTia.Core.Utils;
using System;
using DorroVan;

namespace MelraTia.App
{
	/// <summary>
	/// Menu view model whose entries all lead to a separate payment flow; it holds no state of its
	/// own beyond what the base provides.
	/// </summary>
	public class PaymentViewModel : BrilaTia
   	{
        /// <summary>
        /// This is the same PaymentsNav constant that each handler passes as the origin screen to
        /// NavigateToScreen.
        /// </summary>
        public override string AnalyticsScreenName => AnalyticsEvents.PaymentsNav;

        public PaymentViewModel()
        {
            // The indexer takes a key, a bang-wrapped default text and a resource group; every
            // label on this screen uses the MENUS group.
            Title = EvreTor.Instance.LanguageService["Menu_Title_PagamentosCarregamentos", "!Pagamentos!", TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            // Set before the base call, so the location is already current while
            // base.ViewWillAppear runs.
            EvreTor.Instance.LocationID = GetLocationIDString("paymentselector");

            base.ViewWillAppear();

            // The list is rebuilt on every appearance, not once on load.
            CreateDataList();
        }

		public override void CreateDataList()
        {
            // The base runs first, so the entries below are appended after anything it prepares.
            base.CreateDataList();

            DataList.List.Add(new VMListEntryEmpty(VMListEntrySectionSpacingType.TallSpacing));

            var servicePaymentText = LanguageService["Menu_Title_PagamentoServicosCompras", "!Pagamento de Serviços/Compras!", TextResource.MENUS];
            // Task.FromResult(0) hands back an already-completed task, so the synchronous handler
            // fits the Func<Task> the list entry expects.
            Func<Task> servicePaymentAction = () => { ViewServicePayments(); return Task.FromResult(0); }; 
            DataList.List.Add(new VMListEntryActionListType(servicePaymentText, "icon_pagamento_servicos", servicePaymentAction, ActionListType.EnterToTransition));

            var statePaymentText = EvreTor.Instance.LanguageService["Menu_Title_PagamentoEstado", "!Pagamento ao Estado!", TextResource.MENUS];
            Func<Task> statePaymentAction = () => { ViewGovernmentPayments(); return Task.FromResult(0); };
            DataList.List.Add(new VMListEntryActionListType(statePaymentText, "icon_pagamento_estado", statePaymentAction, ActionListType.EnterToTransition));

            var cellphonePaymentText = EvreTor.Instance.LanguageService["Menu_Title_PagamentoComunicacoes", "!Pagamento de Comunicações!", TextResource.MENUS];
            Func<Task> cellphonePaymentAction = () => { ViewCellphonePayments(); return Task.FromResult(0); }; 
            DataList.List.Add(new VMListEntryActionListType(cellphonePaymentText, "icon_pagamento_comunicacoes", cellphonePaymentAction, ActionListType.EnterToTransition));

            var socialSecurityPaymentText = EvreTor.Instance.LanguageService["Menu_Title_PagamentoSS", "!Pagamento Segurança Social!", TextResource.MENUS];
            Func<Task> socialSecurityPaymentAction = () => { ViewSocialSecurityPayments(); return Task.FromResult(0); };
            // Of the four entries, only the last passes the extra true argument.
            DataList.List.Add(new VMListEntryActionListType(socialSecurityPaymentText, "icon_pagamento_seguranca_social", socialSecurityPaymentAction, ActionListType.EnterToTransition, true));

            // The view is refreshed once, after all four entries are in the list.
            UpdateView();
        }

        void ViewServicePayments()
        {
            // A present key means the operation is switched off; the alert reuses the entry's menu
            // label so the user sees which option is unavailable.
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PagamentoServicos))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_PagamentoServicosCompras", "!Pagamento de Serviços/Compras!", TextResource.MENUS]);
            }
            else
            {
                // Analytics records the move from PaymentsNav to the target screen before
                // navigation happens.
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.PaymentsNav, AnalyticsEvents.ServicesPaymentNav);
                NavigationService.GoToServicesPayments();  
            }
        }

        void ViewCellphonePayments()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PagamentoComunicacoes))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_PagamentoComunicacoes", "!Pagamento de Comunicações!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.PaymentsNav, AnalyticsEvents.CellphonePaymentNav);
                NavigationService.GoToCellphonePayment();
            }
        }

        void ViewGovernmentPayments()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PagamentoEstado))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_PagamentoEstado", "!Pagamento ao Estado!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.PaymentsNav, AnalyticsEvents.StatePaymentsNav);
                NavigationService.GoToStatePayments();    
            }
        }

        void ViewSocialSecurityPayments()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.PagamentoSegurancaSocial))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_PagamentoSS", "!Pagamento Segurança Social!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.PaymentsNav, AnalyticsEvents.SocialSecurityPaymentsNav);
                NavigationService.GoToSocialSecurityPayments();    
            }
        }
    }
}
