/*
 * Shows the summary of an account-to-account transfer, taken from the transaction held by
 * TransactionManager.Current, and then asks a pricing service for its commission. CreateDataList
 * adds the rows for the source IBAN, amount, destination, beneficiary, and, when present, the
 * description and notification contact; it then calls CallPrices through CallWebService.
 * GetIBANOrAccount chooses how the destination is shown, and TranscationCompletedSucceed uses it
 * to find the cached balance entry to drop after a successful transfer.
 */
namespace MelraTia.App
{
    using System.Threading.Tasks;
    using AlriTo.Core.Data;
    using AlriTo.Core.Services;
    using MelraTia.Core.Language;
    using MelraTia.Core.Services;
    using MelraTia.Core.Utils;
    using MelraTia.Core.ViewModels.Base;
    using DorroVan;

    public class PelneRexTransferResumeViewModel : TransactionResumeViewModel
    {
        #region Properties

        public override string AnalyticsScreenName => AnalyticsEvents.CellPhonePaymentOperatorSelectorNav;

        #endregion

        #region Constructors

        public PelneRexTransferResumeViewModel()
             : base(TransactionType.TransferenciaEntreContasCA)
        {
            Title = LanguageService["Menu_Title_EntreContasCA", string.Empty, TextResource.MENUS];
        }

        #endregion

        #region override methods

        public override async Task<OutputData> CallTransactionWebService(InputData inputData, ChallengeData challengeData = null)
        {
            EvreTor.Instance.AnalyticsService.ServiceCalled(AnalyticsEvents.AnalyticsEventScreenName(AnalyticsEvents.InterBankTransfer, this.AnalyticsScreenName), this.AnalyticsScreenName);
            // The service call is logged before the interbank transfer service is invoked with the
            // input and the optional challenge data.
            return await ServiceManager.Current.Invoke<MelraTia.Core.Services.TransferenciaInterbancaria>(inputData, challengeData);
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
            // The list is built after the base has finished loading the view.
            CreateDataList();
        }

        public override void ViewWillAppear()
        {
            // The location id is assigned before the base method runs.
            EvreTor.Instance.LocationID = GetLocationIDString("jalrirosresume");
            base.ViewWillAppear();
        }

        public override async void CreateDataList()
        {
            base.CreateDataList();

            InputData currentTransactionData = TransactionManager.Current.TransactionData;

            // The success and completion flags are read before the type check, so they are set
            // even when the early return below is taken.
            TransactionSucceeded = TransactionManager.Current.IsSucceeded;
            IsResumeFinal = TransactionManager.Current.IsCompleted;

            // When the current transaction is not TransferenciaData, no detail rows are added; the
            // view is only refreshed.
            if (!(currentTransactionData is TransferenciaData parsedTransactionData)) { UpdateView(); return; }

            IsPreAuthenticated = parsedTransactionData.IsPreAuthenticated;

            DataList.List.Add(new VMListEntryEmpty(3));

            // Titulos
            var nContaDestino = parsedTransactionData.nib.Length == VMValidations.NIB_LENGTH
                ? LanguageService["Controls_Label_lblIBANContaDestino", "!IBAN de destino!", TextResource.CONTROLS]
                : LanguageService["Controls_Label_lblNumeroContaDestino", "!Número de conta de destino!", TextResource.CONTROLS];

            var ibanContaOrigem = LanguageService["Controls_Label_lblIBANContaOrigem", "!IBAN a debitar!", TextResource.CONTROLS];

            var beneficiaryTitle = LanguageService["Controls_Label_lblBenificiario", "!Nome de beneficiário", TextResource.CONTROLS];
            var descriptionTitle = LanguageService["Controls_Label_lblInfoComplementar", "!Informação Complementar!", TextResource.CONTROLS];
            var amountTitle = LanguageService["Controls_Label_lblMontante", string.Empty, TextResource.CONTROLS];
            var emailNotificationPlaceholder = LanguageService["Controls_Label_lblEnderecoEmail", string.Empty, TextResource.CONTROLS];

            AccountIBANEntry = new VMListEntrySubtitle(ibanContaOrigem, string.Empty);
            // The source IBAN is fetched asynchronously and written into the row before the row is
            // added to the list.
            AccountIBANEntry.SubtitleLabel.Text = await GetCurrentAccountIBANAsync();

            DataList.List.Add(AccountIBANEntry);
            DataList.List.Add(new VMListEntrySubtitle(amountTitle, VMFormatter.Amount(parsedTransactionData.amount), PresentationType.tit_val_linkable_cells));
            DataList.List.Add(new VMListEntrySubtitle(nContaDestino, GetIBANOrAccount(parsedTransactionData)));
            DataList.List.Add(new VMListEntrySubtitle(beneficiaryTitle, parsedTransactionData.nomeBeneficiario));

            // The optional description and notification rows only appear when they hold non-blank
            // text.
            if (!string.IsNullOrWhiteSpace(parsedTransactionData.description))
            {
                DataList.List.Add(new VMListEntrySubtitle(descriptionTitle, parsedTransactionData.description));
            }

            if (parsedTransactionData.Notificacao != null && !string.IsNullOrWhiteSpace(parsedTransactionData.Notificacao.Contacto))
            {
                DataList.List.Add(new VMListEntrySubtitle(emailNotificationPlaceholder, parsedTransactionData.Notificacao.Contacto));
            }

            if (IsPreAuthenticated)
            {
                this.AddPreAuthenticatedDisclaimer();
            }

            // The commission lookup runs after all rows are added, and the view is refreshed once
            // it returns.
            await CallWebService(CallPrices);

            UpdateView();
        }

        public async Task<OutputData> CallPrices()
        {
            // Builds the commission request from the same transaction as the summary. The
            // destination is sent as its raw nib, without the prefix that GetIBANOrAccount adds.
            TransferenciaData currentTransactionData = TransactionManager.Current.TransactionData as TransferenciaData;

            ComissaoTransferenciaInterbancariaData inputData = new ComissaoTransferenciaInterbancariaData
            {
                ContaDestino = currentTransactionData.nib,
                ContaOrigem = currentTransactionData.accountNumber,
                DataValor = System.DateTime.MinValue,
                Montante = (decimal)currentTransactionData.amount
            };

            // The service name is recorded before the call.
            ServiceCalled = nameof(PrecarioDadosComissaoTransferenciaInterbancaria);

            return await ServiceManager.Current.Invoke<PrecarioDadosComissaoTransferenciaInterbancaria>(inputData);
        }

        /// <summary>
        /// A nib of exactly NIB_LENGTH characters is shown with "PT50" in front of it. A value of
        /// any other length is returned unchanged.
        /// </summary>
        private static string GetIBANOrAccount(TransferenciaData currentTransactionDataParsed) =>
            currentTransactionDataParsed.nib.Length == VMValidations.NIB_LENGTH ? $"PT50{currentTransactionDataParsed.nib}" : currentTransactionDataParsed.nib;

        public override void TranscationCompletedSucceed(SucessData output)
        {
            base.TranscationCompletedSucceed(output);

            var currentTransactionData = TransactionManager.Current.TransactionData as TransferenciaData;
            // The destination is turned into its displayed form, so that a full CA IBAN can be
            // recognized.
            var accountNumber = GetIBANOrAccount(currentTransactionData);

            // Validar se é um IBAN de conta AG, extrair NIB(original) e remover a entry pelo NIB 
            if (VMValidations.IsValidCAIBAN(accountNumber))
            {
                // A CA IBAN is reduced to its account number, because the balance cache is keyed
                // by that number. Other destinations are used as they stand.
                accountNumber = VMFormatter.CaAccountNumberForIban(accountNumber);
            }

            BalanceManager.RemoveEntryForAccount(accountNumber);
        }

        #endregion
    }
}
