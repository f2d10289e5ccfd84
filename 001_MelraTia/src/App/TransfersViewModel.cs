/*
 * Shows the transfer menu with three entries: between accounts, to other national institutions,
 * and immediate, each opening its own transfer flow. The list is rebuilt every time the view
 * appears. Each entry's action calls a private View method that first looks up the matching
 * AppOperationId in EvreTor's UnavailableOperations. If it is listed, an unavailable alert titled
 * with the entry's name is shown. Otherwise a navigation analytics event from the transfers screen
 * is logged and the navigation service opens that flow.
 */
using MelraTia.Core;
using MelraTia.Core.Language;
using MelraTia.Core.Utils;
using MelraTia.Core.Enum;
using System.Threading.Tasks;
using DorroVan;
using System;
using MelraTia.Core.Application;

namespace MelraTia.App
{
    public class TransfersViewModel : BrilaTia
    {
        public override string AnalyticsScreenName { get { return AnalyticsEvents.TransfersNav; } }

        public TransfersViewModel()
        {
            Title = LanguageService["Menu_Title_Transferencias", string.Empty, TextResource.MENUS];
        }

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("transferselector");
            base.ViewWillAppear();

            // CreateDataList runs after the base call on every appearance, not once per load.
            CreateDataList();
        }

        public override void CreateDataList()
        {
            base.CreateDataList();

            DataList.List.Add(new VMListEntryEmpty(2));

            var entreContastitle = LanguageService["Menu_Title_EntreContasCA", "!Entre Contas CA!", TextResource.MENUS];
            // Each action wraps a synchronous navigation method as a Func<Task>. It returns the
            // already completed Task.FromResult(0), so the list entry can treat it as
            // asynchronous.
            Func<Task> viewPelneRexTransferAction = () =>
            {
                ViewPelneRexTransfer();
                return Task.FromResult(0);
            };

            DataList.List.Add(new VMListEntryActionListType(entreContastitle, "icon_transferencias_entre_contas", viewPelneRexTransferAction, ActionListType.Nav, false));

            var trfNacionaltitle = LanguageService["Menu_Title_ParaOutrasInstituicoesNacionais", "!Para outras instituições Nacionais!", TextResource.MENUS];
            Func<Task> viewInterbankTransferAction = () =>
            {
                ViewInterbankTransfer();
                return Task.FromResult(0);
            };
            DataList.List.Add(new VMListEntryActionListType(trfNacionaltitle, "icon_transferencias_interbancarias", viewInterbankTransferAction, ActionListType.Nav, false));

            var trfImediatatitle = LanguageService["Menu_Title_Transferencia_Imediata", "!Transferência Imediata!", TextResource.MENUS];
            Func<Task> viewImmediateTransferAction = () =>
            {
                ViewImmediateTransfer();
                return Task.FromResult(0);
            };

            // Unlike the first two entries, this one passes true as the last argument.
            DataList.List.Add(new VMListEntryActionListType(trfImediatatitle, "icon_transferencias_imediatas", viewImmediateTransferAction, ActionListType.Nav, true));

            UpdateView();
        }

        /// <summary>
        /// Blocks the between-accounts flow while EntreContasCA is among the unavailable
        /// operations; the alert uses the same localized title as the menu entry.
        /// </summary>
        private void ViewPelneRexTransfer()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.EntreContasCA))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_EntreContasCA", "!Entre Contas CA!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.TransfersNav, AnalyticsEvents.PelneRexTransferNav);
                NavigationService.GoToJalriRo();
            }
        }

        /// <summary>
        /// Same check for Imediatas, opening the immediate transfer flow when that operation is not
        /// listed.
        /// </summary>
        private void ViewImmediateTransfer()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Imediatas))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_Transferencia_Imediata", "!Transferência Imediata!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.TransfersNav, AnalyticsEvents.ImmediateTransferNav);
                NavigationService.GoToImmediateTransfer();
            }
        }

        /// <summary>
        /// Same check for Interbancarias, opening the interbank transfer flow when that operation
        /// is not listed.
        /// </summary>
        private void ViewInterbankTransfer()
        {
            if (EvreTor.Instance.UnavailableOperations.ContainsKey(AppOperationId.Interbancarias))
            {
                ShowUnavailableAlert(LanguageService["Menu_Title_ParaOutrasInstituicoesNacionais", "!Para outras instituições Nacionais!", TextResource.MENUS]);
            }
            else
            {
                EvreTor.Instance.AnalyticsService.NavigateToScreen(AnalyticsEvents.TransfersNav, AnalyticsEvents.InterBankTransferNav);
                NavigationService.GoToInterBankTransfer();
            }
        }
    }
}
