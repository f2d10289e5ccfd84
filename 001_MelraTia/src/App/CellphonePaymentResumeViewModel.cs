/*
 * Shows the read-only summary screen for a phone top-up, before or after it is submitted. When the
 * view loads, CreateDataList reads the current transaction from TransactionManager.Current and
 * copies its success and completion flags. It then fills DataList with amount, service, optional
 * product, the phone number or reference, optional tax number and e-mail, an optional
 * pre-authentication disclaimer and the pricing rows. Submitting goes through
 * CallTransactionWebService, which logs an analytics event and invokes the CarregamentoTelemovel
 * service. Replies that are EntityDescriptionData are handled here and every other reply goes to
 * the base class.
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
    /// View Model para o carregamento de telemóveis na área de resumo
    /// </summary>
    public class CellphonePaymentResumeViewModel : TransactionResumeViewModel
    {
        /// <summary>
        /// Subtitle row whose text is replaced when an entity description arrives in
        /// CallWebServiceSucceed.
        /// </summary>
        private VMListEntrySubtitle EntityEntry { get; set; }

        public override string AnalyticsScreenName => AnalyticsEvents.CellphonePaymentResumeNav;

        /// <summary>
        /// Binds the base resume logic to the phone top-up transaction type and takes the screen
        /// title from the MENUS text resources.
        /// </summary>
        public CellphonePaymentResumeViewModel() : base(TransactionType.CarregamentoTelemovel)
        {
            BackNavigationEnable = true;
            Title = LanguageService["Menu_Title_PagamentoComunicacoes", "!Pagamento de Comunicações!", TextResource.MENUS];
        }


        /// <summary>
        /// Método executado quando a ViewController carregou-se
        /// </summary>
        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // Rows are built once per load, after the base class has finished its own load steps.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // Sets the global location id for this screen before the base appear logic runs.
            EvreTor.Instance.LocationID = GetLocationIDString("communicationtopupsresume");
            base.ViewWillAppear();
        }

        /// <summary>
        /// Método executado para criar a lista de informação
        /// </summary>
        public async override void CreateDataList()
        {
            base.CreateDataList();

            // A VMListEntryEmpty spacer opens the list ahead of the data rows.
            DataList.List.Add(new VMListEntryEmpty(5));

            // Both flags are read from the shared transaction manager each time the list is
            // rebuilt.
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            CarregamentoTelemovelData inputData = null;
            // Only a CarregamentoTelemovelData payload sets inputData and the pre-authentication
            // flag; the rows below read inputData directly.
            if (TransactionManager.Current.TransactionData is CarregamentoTelemovelData)
            {
                inputData = (CarregamentoTelemovelData)TransactionManager.Current.TransactionData;
                IsPreAuthenticated = inputData.IsPreAuthenticated;
            }

            String serviceTitle = LanguageService["Controls_Label_lblServico", string.Empty, TextResource.CONTROLS];
            String productTitle = LanguageService["Controls_Label_lblProduto", "!Produto!", TextResource.CONTROLS];
            String amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            // The number row is labelled as a reference when IsReference is set and as a phone
            // number otherwise.
            String referenceNumberTitle = inputData.IsReference ? LanguageService["Controls_Label_lblReferencia", string.Empty, TextResource.CONTROLS] : LanguageService["Controls_Label_lblTelemovel", string.Empty, TextResource.CONTROLS];
            String taxNumberTitle = LanguageService["Controls_Label_lblNrContribuinte", string.Empty, TextResource.CONTROLS];
            String pricingTitle = LanguageService["Controls_Label_lblPrecario", "!PREÇÁRIO!", TextResource.CONTROLS];
            String freePricingTitle = LanguageService["Controls_Label_IsentoComissoes", "!Esta operação está isenta de comissões!", TextResource.CONTROLS];
            String emailNotificationPlaceholder = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

            VMListEntrySubtitle amountEntry = new VMListEntrySubtitle(amountTitle, VMFormatter.Amount(inputData.amount.Value), PresentationType.Amount);
            var service = inputData.Service;
            VMListEntrySubtitle serviceEntry = new VMListEntrySubtitle(serviceTitle, service);

            // The displayed number is ReferenciaEspecial when IsSpecialReference is set, and the
            // plain reference field otherwise.
            var reference = inputData.IsSpecialReference ? inputData.ReferenciaEspecial : inputData.reference;
            VMListEntrySubtitle phoneNumberEntry = new VMListEntrySubtitle(referenceNumberTitle, reference);
            VMListEntrySubtitle taxNumberEntry = new VMListEntrySubtitle(taxNumberTitle, inputData.nif);
            VMListEntrySubtitle emailEntry = new VMListEntrySubtitle(emailNotificationPlaceholder, inputData.ContactoNotificacao);

            // Both pricing rows are appended at the very end, after any disclaimer; the second
            // uses EntryDetailType.Free together with the commission-exemption text.
            VMListEntryDetail pricingListEntry = new VMListEntryDetail(pricingTitle, 1, EntryDetailType.None);
            VMListEntryDetail freePricingListEntry = new VMListEntryDetail(freePricingTitle, 1, EntryDetailType.Free);

            DataList.List.Add(amountEntry);
            DataList.List.Add(serviceEntry);

            // Product, tax number and e-mail rows are added only for non-blank values, so a
            // whitespace-only value hides its row just as null does.
            if (!string.IsNullOrWhiteSpace(inputData.Product))
            {
                DataList.List.Add(new VMListEntrySubtitle(productTitle, inputData.Product));
            }

            DataList.List.Add(phoneNumberEntry);

            if (!string.IsNullOrWhiteSpace(inputData.nif))
            {
                DataList.List.Add(taxNumberEntry);
            }

            if (!string.IsNullOrWhiteSpace(inputData.ContactoNotificacao))
            {
                DataList.List.Add(emailEntry);
            }

            // The base class adds its disclaimer only for pre-authenticated transactions, and it
            // lands after the data rows and before pricing.
            if (IsPreAuthenticated)
            {
                AddPreAuthenticatedDisclaimer();
            }

            DataList.List.Add(pricingListEntry);
            DataList.List.Add(freePricingListEntry);
            // Refreshes the view once all rows are in place.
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
            // Records the service-call analytics event, keyed by this screen's name, before the
            // top-up service is invoked.
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.CellPhoneServiceRecharge, AnalyticsScreenName), AnalyticsScreenName);
            return await ServiceManager.Current.Invoke<CarregamentoTelemovel>(input, challengeData);
        }

        /// <summary>
        /// Processes service call success
        /// </summary>
        /// <param name="output"><see cref="OutputData"/> from ConsultaDesignacaoEntidade service</param>
        public override void CallWebServiceSucceed(OutputData output)
        {
            // Entity-description replies update the EntityEntry row and bypass the base handler;
            // every other output type takes the base path.
            if (output is EntityDescriptionData)
            {
                if (EntityEntry != null && ((EntityDescriptionData)output).EntityDescription != null)
                {
                    // EntityEntry is never assigned in this class, so the update is skipped
                    // while it is unset.
                    EntityEntry.SubtitleLabel.Text = ((EntityDescriptionData)output).EntityDescription;
                    // Single-line subtitle: here the description replaces the row text rather than
                    // being appended to it.
                    EntityEntry.SubtitleLabel.NumberOfLines = 1;
                    EntityEntry.SubtitleLabel.UpdateComponent();
                }
            }
            else
            {
                base.CallWebServiceSucceed(output);
            }
        }
    }
}
