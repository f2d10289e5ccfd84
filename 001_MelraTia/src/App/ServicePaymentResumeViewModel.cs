/*
 * Shows the read-only summary screen for a service or purchase payment identified by entity and
 * reference. CreateDataList reads PagamentoServicosData from TransactionManager.Current and lists
 * amount, account, entity, reference, optional e-mail, an optional disclaimer and pricing rows.
 * The entity row then gets a second line holding the entity's description. While the transaction
 * is neither succeeded nor completed, that description is fetched with ConsultaDesignacaoEntidade
 * and added in CallWebServiceSucceed, which also stores it in the transaction's DESCENT field.
 * Once the transaction is succeeded or completed, the stored DESCENT value is appended directly.
 * Submission invokes the PagamentoServicos service through CallTransactionWebService.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AlriTo.Core.Data;
using AlriTo.Core.Services;
using MelraTia.Core.Language;
using MelraTia.Core.Services;
using MelraTia.Core.Utils;
using MelraTia.Core.ViewModels;
using MelraTia.Core.ViewModels.Base;
using DorroVan;

namespace MelraTia.App
{
    /// <summary>
    /// View Model para o pagamento de serviços na área de resumo
    /// </summary>
    public class ServicePaymentResumeViewModel : TransactionResumeViewModel
    {
        /// <summary>
        /// Kept as a property because the entity row is built in CreateDataList but receives its
        /// description line later, either in CreateDataList itself or in CallWebServiceSucceed.
        /// </summary>
        private VMListEntrySubtitle EntityEntry { get; set; }

        public override string AnalyticsScreenName => AnalyticsEvents.ServicesPaymentResumeNav;

        /// <summary>
        /// Construtor
        /// </summary>
        public ServicePaymentResumeViewModel() : base(TransactionType.PagamentoServicos)
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PagamentoServicosCompras", "!Pagamento de Serviços/Compras!", TextResource.MENUS];
        }


        /// <summary>
        /// Método executado quando a ViewController carregou-se
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // Sets the global location id for this screen before the base appear logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("servicepaymentresume");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Método executado para criar a lista de informação
        /// </summary>
        public async override void CreateDataList()
        {
            base.CreateDataList();

            // Spacer row ahead of the data rows.
            DataList.List.Add(new VMListEntryEmpty(3));

            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            PagamentoServicosData inputData = null;
            if (TransactionManager.Current.TransactionData is PagamentoServicosData)
            {
                inputData = (PagamentoServicosData)TransactionManager.Current.TransactionData;
                IsPreAuthenticated = inputData.IsPreAuthenticated;
            }

            String entityTitle = LanguageService["Controls_Label_lblEntidade", string.Empty, TextResource.CONTROLS];
            String referenceTitle = LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS];
            String amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            String accountTitle = LanguageService["Controls_Label_rbNrConta", string.Empty, TextResource.CONTROLS];
            String pricingTitle = LanguageService["Controls_Label_lblPrecario", "!PREÇÁRIO!", TextResource.CONTROLS];
            String freePricingTitle = LanguageService["Controls_Label_IsentoComissoes", string.Empty, TextResource.CONTROLS];
            String emailNotificationPlaceholder = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

            // Retrieving data from received InputData
            if (inputData != null)
            {
                // Data and pricing rows are built only for a PagamentoServicosData payload,
                // otherwise just the spacer is listed; TAMT goes through ToAmountFormat while CID,
                // ENTIDAD and REFPAG are shown as stored.
                VMListEntrySubtitle amountEntry = new VMListEntrySubtitle(amountTitle, VMFormatter.ToAmountFormat(inputData.TAMT), PresentationType.Amount);
                VMListEntrySubtitle accountEntry = new VMListEntrySubtitle(accountTitle, inputData.CID);
                EntityEntry = new VMListEntrySubtitle(entityTitle, inputData.ENTIDAD);
                VMListEntrySubtitle referenceEntry = new VMListEntrySubtitle(referenceTitle, inputData.REFPAG);
                VMListEntrySubtitle emailEntry = new VMListEntrySubtitle(emailNotificationPlaceholder, inputData.ContactoNotificacao);

                VMListEntryDetail pricingListEntry = new VMListEntryDetail(pricingTitle, 1, EntryDetailType.None);
                VMListEntryDetail freePricingListEntry = new VMListEntryDetail(freePricingTitle, 1, EntryDetailType.Free);

                DataList.List.Add(amountEntry);
                DataList.List.Add(accountEntry);
                // Row order is fixed: amount, account, entity and reference, then the optional
                // e-mail and disclaimer, then the two pricing rows.
                DataList.List.Add(EntityEntry);
                DataList.List.Add(referenceEntry);

                if (!string.IsNullOrWhiteSpace(inputData.ContactoNotificacao))
                {
                    DataList.List.Add(emailEntry);
                }

                if (IsPreAuthenticated)
                {
                    AddPreAuthenticatedDisclaimer();
                }

                DataList.List.Add(pricingListEntry);
                DataList.List.Add(freePricingListEntry);
            }

            // Get entity name from the 'ConsultaDesignacaoEntidade' service
            if (!TransactionSucceeded && !IsResumeFinal)
            {
                // The lookup runs only while the transaction is neither succeeded nor completed;
                // after that, the DESCENT value saved by an earlier lookup is reused and no
                // service call is made. The service name is recorded before the call.
                ServiceCalled = typeof(ConsultaDesignacaoEntidade).Name;
                await CallWebService(async () => await ServiceManager.Current.Invoke<ConsultaDesignacaoEntidade>(inputData));
            }
            else
            {
                if (EntityEntry != null)
                {
                    EntityEntry.SubtitleLabel.Text += $"\n{((PagamentoServicosData)TransactionManager.Current.TransactionData).DESCENT}";
                    EntityEntry.SubtitleLabel.NumberOfLines = 2;
                    EntityEntry.SubtitleLabel.UpdateComponent();
                }
            }

            // Refreshes the view after whichever branch ran.
            UpdateView();
        }

        /// <summary>
        /// Calls TransactionWebService with <paramref name="input"/>
        /// </summary>
        /// <param name="input"><see cref="InputData"/> containing the user's input</param>
        /// <param name="challengeData"><see cref="ChallengeData"/> containing the otp to perform the operation</param>
        /// <returns><see cref="OutputData"/> containing service response</returns>
        public async override Task<OutputData> CallTransactionWebService(InputData input, ChallengeData challengeData = null)
        {
            // Logs this screen's analytics event, then invokes PagamentoServicos with the input
            // and any challenge data.
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.ServicesPayment, AnalyticsScreenName), AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<PagamentoServicos>(input, challengeData);
        }

        /// <summary>
        /// Processes service call's success
        /// </summary>
        /// <param name="output"><see cref="OutputData"/> from ConsultaDesignacaoEntidade service</param>
        public override void CallWebServiceSucceed(OutputData output)
        {
            if (output is EntityDescriptionData)
            {
                string entityDescription = ((EntityDescriptionData)output).EntityDescription;
                // The description goes on a second line below the entity, the same layout
                // CreateDataList uses for succeeded or completed transactions.
                EntityEntry.SubtitleLabel.Text += $"\n{entityDescription}";
                EntityEntry.SubtitleLabel.NumberOfLines = 2;
                EntityEntry.SubtitleLabel.UpdateComponent();

                // Saving the description into DESCENT lets a later rebuild of the list, once the
                // transaction is succeeded or completed, show it without calling the service
                // again.
                if (TransactionManager.Current.TransactionData is PagamentoServicosData)
                {
                    ((PagamentoServicosData)TransactionManager.Current.TransactionData).DESCENT = entityDescription;
                }
            }
            else
            {
                base.CallWebServiceSucceed(output);
            }
        }
    }
}
