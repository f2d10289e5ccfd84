/*
 * Loads a list of pre-processed operations from a web service, shows them as selectable options
 * and hands the chosen one to the transaction screens. LoadOptions starts the service call on a
 * background task. On success, CallWebServiceSucceed copies the returned items into Options and
 * rebuilds the list, while data-unavailable and service errors are shown to the user. The static
 * TemplateId and the IsFrequentsAndIsNotPreAuthenticated flag together shape the request, the
 * title and the empty-list message. Selecting a cell finds the matching option by its description
 * and stores it in BaseTransactionViewModel.DataToFill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.ViewModels;
using meltania.Proxies;
using DorroVan;

namespace MelraTia.App
{
    public class FrequentViewModel : MultiSelectionViewModel
    {
        public override string AnalyticsScreenName => AnalyticsEvents.FrequentNav;

        public PreProcessedOperationsData PreProcessedDataList { get; private set; }

        public FrequentViewModel()
        { 
           // The flag picks the title: the frequents title when set, otherwise the personal list
           // of financial transactions title.
           Title = IsFrequentsAndIsNotPreAuthenticated ? LanguageService["Ecra_Title_Frequentes", "!Frequentes!",TextResource.ECRAS] : LanguageService["Ecra_Title_ListaPessoalTransaccoesFinanceiras", "!Lista Pessoal de Transacções Financeiras!", TextResource.ECRAS];
        }

        /// <summary>
        /// Static, so the value is shared by every instance and must be set before LoadOptions
        /// builds the request.
        /// </summary>
        public static PreProcessedOperationType TemplateId;

        public override void ViewWillAppear()
        {
            EvreTor.Instance.LocationID = GetLocationIDString("frequenttransferselector");

            base.ViewWillAppear();
        }

        public override void LoadOptions()
        {
            // The task is not awaited, so LoadOptions returns at once and the result arrives later
            // through the succeed or error overrides.
            Task.Run(async () =>
            {
                this.ServiceCalled = "ListPreProcessedOperations";
                await this.CallWebService(async () =>
                {

                    return await ServiceManager.Current.Invoke<Core.Services.ListPreProcessedOperations>(new PreProcessedInput { TemplateId = TemplateId, IsTemplate = IsFrequentsAndIsNotPreAuthenticated });
                }, true);
            });
        }
        public override void CallWebServiceSucceed(OutputData output)
        {
            base.CallWebServiceSucceed(output);

            // The cast yields null for any other output type; Options then keeps its previous
            // contents, yet CreateDataList still runs.
            PreProcessedDataList = output as PreProcessedOperationsData;

            if (PreProcessedDataList != null)
            {
                this.Options = new List<IVMSelectableItem>(PreProcessedDataList.List);
            }

            this.CreateDataList();
        }

        public override void CallWebServiceDataUnavailable(DataUnavailableException ex)
        {
            base.CallWebServiceDataUnavailable(ex);
            // With the flag set the service's own message is shown, otherwise a fixed text for an
            // empty personal list.
            this.ShowDataUnavailable(IsFrequentsAndIsNotPreAuthenticated ? ex.Message : LanguageService["Ecra_Message_SemListaPessoalTransaccoesFinanceiras", "!Sem Lista Pessoal de Transacções Financeiras!", TextResource.MESSAGE]);
        }

        public override void HandleServiceException(ServiceException ex)
        {
            String btnNeutral = LanguageService["Controls_Label_btnNeutral", String.Empty, TextResource.CONTROLS];
            // Dismissing the alert navigates back, leaving the screen after any service error.
            base.AlertsService.ShowAlert("", ex.Message, btnNeutral,
                               () => NavigationService.GoBack(), true);
        }

        protected override void OnCellSelectedAction(int index)
        {
            base.OnCellSelectedAction(index);

            VMListEntryMultiSelectionOption entry = this.DataList.List[index] as VMListEntryMultiSelectionOption;

            // Matching is by text: the first option whose Description equals the cell title wins,
            // so two options with the same description both resolve to the first.
            PreProcessedOperationsDataItem option = this.Options.FirstOrDefault(x => x.Description == entry.TitleLabel.Text) as PreProcessedOperationsDataItem;
            if (option != null)
            { 
                // Pre-authentication is recorded as the inverse of the flag on the chosen item.
                option.IsPreAuthenticated = !IsFrequentsAndIsNotPreAuthenticated;
            }

            // Assigned even when no option matched, in which case DataToFill becomes null.
            BaseTransactionViewModel.DataToFill = option;
        }
    }
}
