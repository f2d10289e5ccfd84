/*
 * Shared request and reply shapes for the transaction, session, device, transfer, payment,
 * beneficiary, PDF and other calls, together with the status and operation-type enums they use.
 * Most calls follow one pattern: an envelope closing MobileInput<T> or
 * MobileInputWithCredentials<T> over a plain input class, and a reply deriving from MethodOutput
 * or TransactionOutput. Where an envelope and a reply here share a name stem, the credentialed
 * envelope goes with a TransactionOutput reply and the plain one with a MethodOutput reply. The
 * classes only hold data; the only values set at construction are DeviceInfo's version default and
 * the SEPA input's notification object. The price replies share PrecarioDadosComissaoOutput<T>,
 * and ConsultaFundosOutput reuses ConsultaFundoOutput.
 */
using System;
using DorroVan;

namespace meltania.Proxies
{
    /// <summary>
    /// Seven members with implicit numbers 0 to 6 in declaration order, so OnlineResponse is 0 and
    /// also the default. Adding a member anywhere but the end renumbers every later one, which
    /// changes any value held or sent as a number.
    /// </summary>
    public enum MessageType
    {
        OnlineResponse,
        Authentication,
        Asynchronous,
        /// <summary>
        /// Pending is 3 here but 0 in PreProcessedOperationState, TransactionStatus and
        /// BusinessOperationStatus, so a numeric cast between these enums lands on the wrong
        /// member: a MessageType of 3 cast to TransactionStatus becomes Failed.
        /// </summary>
        Pending,
        Warning,
        PreAUTO,
        APPROVE_REQUEST_OPERATION
    }

    /// <summary>
    /// Pending is 0, so any field of this type that is never set, such as
    /// ListPreProcessedOperationsInput.StateId, holds Pending; Approved, Rejected and Canceled
    /// follow as 1 to 3.
    /// </summary>
    public enum PreProcessedOperationState
    {
        Pending,
        Approved,
        Rejected,
        Canceled
    }

    /// <summary>
    /// Fifty-one members numbered 0 to 50 by position, so inserting or reordering members changes
    /// the number behind every later name. The first member is 0 and so the default of each
    /// TemplateId field here. Its name contains a non-ASCII letter, so Enum.Parse, nameof
    /// comparisons or any other text lookup must match that exact character.
    /// </summary>
    public enum PreProcessedOperationType
    {
        TransferênciaInternacional_SEPA,
        FrequentImmediateTransfer,
        FrequentPelneRexTransfer,
        PAGAMENTO_SERVICOS_COMPRAS,
        PagamentoServicos,
        PayCarregamentoCartaoTMNMEOCarregamentoCartaoTMNMEO,
        PayCarregamentoTelemovelLycaLyca,
        PayCarregamentoTelemovelLycaLycaGT,
        PayCarregamentoTelemovelMoche,
        PayCarregamentoTelemovelNetpac,
        PayCarregamentoTelemovelOperadoraEspecificaCarregamentoTelemovelOptimus,
        PayCarregamentoTelemovelSapo,
        PayCarregamentoTelemovelUzo,
        PayCarregamentoTelemovelVodafone,
        PayCarregamentoTelemovelVodafoneOptimusHelloCard,
        PayCarregamentoTelemovelVodafoneOptimusHelloPhone,
        PayCarregamentoTelemovelVodafoneOptimusKJUNGR,
        PayCarregamentoTelemovelVodafoneOptimusLIVRE,
        PayCarregamentoTelemovelVodafoneOptimusMeoCard,
        PayCarregamentoTelemovelVodafoneOptimusTAG,
        PayCarregamentoTelemovelVodafoneOptimusTUDO,
        PayCarregamentoTelemovelWTF,
        PelneRexTransfer,
        Transfer,
        TransferenciaBandaLarga,
        TransferenciaEusou,
        TransferenciaGMN,
        TransferenciaGMNClub,
        TransferenciaGaziCel,
        TransferenciaInterbancaria,
        TransferenciaInternetTV,
        TransferenciaNacional,
        TransferenciaOniNet,
        TransferenciaOniPay,
        TransferenciaPop,
        TransferenciaPrimegames,
        TransferenciaPrimepay,
        TransferenciaRecargaOni,
        TransferenciaRecargaOniNet,
        TransferenciaRecargaOniPrime,
        TransferenciaRecargaTMN,
        TransferenciaRecargaVodafone,
        TransferenciaServicoCarregamentoInternet,
        TransferenciaServicoCarregamentoInternetPinless,
        TransferenciaServicoCarregamentoQuadrasPinless,
        TransferenciaServicoCarregamentoTelemovel,
        TransferenciaServicoCarregamentoTelemovelPinless,
        TransferenciaTelemvelGaziCel,
        TransferenciaVodafoneNet,
        TransferenciaVodafonePremium,
        TransferenciaWapnet
    }

    /// <summary>
    /// Pending 0, Processing 1, Processed 2, Failed 3, so a Transaction whose ProcessingStatus was
    /// never set reads as Pending.
    /// </summary>
    public enum TransactionStatus
    {
        Pending,
        Processing,
        Processed,
        Failed
    }

    /// <summary>
    /// Kept apart from TransactionStatus even though both start at Pending 0: here 2 is Executed
    /// and 3 is Rejected, where TransactionStatus has Processed and Failed, and Canceled at 4 has
    /// no counterpart there. Transaction holds one of each enum, so the two statuses must be read
    /// and set separately.
    /// </summary>
    public enum BusinessOperationStatus
    {
        Pending,
        Authorized,
        Executed,
        Rejected,
        Canceled
    }

    /// <summary>
    /// Typed as object, so readers must test for or cast to the concrete type they expect; a value
    /// type placed here is boxed, and a cast to the wrong type throws InvalidCastException.
    /// </summary>
    public class TransactionPayload
    {
        public object Item { get; set; }
    }

    public class AuthorizeOutput : TransactionOutput { }

    /// <summary>
    /// A transaction record shaped as a reply, since it derives from MethodOutput. ProcessingStatus
    /// and FinalStatus use different enums that both default to Pending 0, so a record whose
    /// statuses were never set reads as pending on both; Amount is a non-nullable decimal and reads
    /// 0 when unset.
    /// </summary>
    public class Transaction : MethodOutput
    {
        /// <summary>
        /// Same name and long type as GetTransactionDetailsInput.LogEntryId; GetNewPdfV3Input's
        /// long is spelled LogentryId with a lower-case e, so code that maps by exact name must use
        /// each spelling.
        /// </summary>
        public long LogEntryId { get; set; }
        public DateTime Date { get; set; }
        public string AccountNumber { get; set; }
        public TransactionStatus ProcessingStatus { get; set; }
        public decimal Amount { get; set; }
        public string MessageBody { get; set; }
        public string MessageBodyOutput { get; set; }
        public string BusinessUser { get; set; }
        public string BusinessUserName { get; set; }
        public string WebMethodName { get; set; }
        public string WebMethodNameSpace { get; set; }
        public BusinessOperationStatus FinalStatus { get; set; }
    }

    public class GetNewPdfV3MobileInput : MobileInput<GetNewPdfV3Input> { }

    /// <summary>
    /// ParamNameList and ParamValueList are separate arrays, and nothing here ties their lengths
    /// together, so code that pairs them by index must keep them the same length. The bool flags
    /// default to false and the int and long ids to 0.
    /// </summary>
    public class GetNewPdfV3Input
    {
        public int ReportTemplateId { get; set; }
        public string ReportDescription { get; set; }
        public string[] ParamNameList { get; set; }
        public string[] ParamValueList { get; set; }
        public long LogentryId { get; set; }
        public string SubscriptionId { get; set; }
        public string AccountNumber { get; set; }
        public string ClientId { get; set; }
        public bool IsToSave { get; set; }
        public bool RemoveHeaders { get; set; }
        public bool RemoveFooters { get; set; }
        public int ReportEntryPointId { get; set; }
        public bool IsToReturn { get; set; }
    }

    public class GetNewPdfV3Output : MethodOutput
    {
        /// <summary>
        /// A string here, while GetExistingPdfOutput.Pdf is a byte array, so code handling both
        /// replies has to convert one form to the other; nothing here says how the string holds the
        /// document.
        /// </summary>
        public string Pdf { get; set; }
    }

    public class DeviceInfo
    {
        public string DeviceId { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// Filled on every construction from the version of the assembly that declares DeviceInfo,
        /// which matches the app's own version only when DeviceInfo is compiled into the app. Code
        /// or a deserializer that assigns the property afterwards replaces it; a DeviceInfo built
        /// with new and left alone keeps that assembly version.
        /// </summary>
        public string SoftwareVersion { get; set; } = typeof(DeviceInfo).Assembly.GetName().Version.ToString();
        public string OperatingSystem { get; set; }
        public string LanguageVersion { get; set; }
    }

    public class ActivateMobileMobileInput : MobileInput<ActivateMobileInput> { }

    public class ActivateMobileInput
    {
        public string SubscriptionId { get; set; }
        /// <summary>
        /// A DeviceUID string sits beside the DeviceInfo object, which has its own DeviceId;
        /// nothing here keeps the two equal.
        /// </summary>
        public string DeviceUID { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public MobileCredentials MobileCredentials { get; set; }
    }

    public class AlteracaoModalidadePagamentoCartaoCreditoMobileInput : MobileInputWithCredentials<AlteracaoModalidadePagamentoCartaoCreditoInput> { }

    public class AlteracaoModalidadePagamentoCartaoCreditoInput
    {
        public string ModalidadePagamento { get; set; }
        public string NrContaCartao { get; set; }
    }

    public class AlteracaoModalidadePagamentoCartaoCreditoOutput : TransactionOutput { }

    /// <summary>
    /// Holds the same sixteen fields, in the same order, as TransferenciaNacionalOutput, which
    /// derives from TransactionOutput instead and adds PmcLogEntryId. Neither class derives from
    /// the other, so a field added or retyped in one is not reflected in the other.
    /// </summary>
    public class ConsultaTransferenciaNacionalOutput : MethodOutput
    {
        public string BackEnd { get; set; }
        public decimal Comissao { get; set; }
        public decimal ComissaoTransferenciaUrgente { get; set; }
        public string Desc { get; set; }
        public string DescricaoComissao { get; set; }
        public string DescricaoDespesas { get; set; }
        public decimal DespesasOUR { get; set; }
        public decimal DespesasTelegraficas { get; set; }
        public decimal ImpostoSobreDespesasTelegraficas { get; set; }
        public decimal ImpostoSelo { get; set; }
        public decimal ImpostoSobreComissaoTransferenciaUrgente { get; set; }
        public decimal ImpostoSobreDespesasOUR { get; set; }
        public decimal MontanteComissao { get; set; }
        public decimal MontanteDespesas { get; set; }
        public string RefSrv { get; set; }
        public decimal ValorIVA { get; set; }
    }

    public class ListPreProcessedOperationsMobileInput : MobileInput<ListPreProcessedOperationsInput> { }

    /// <summary>
    /// StateId and TemplateId are non-nullable enums with no member meaning any, so a new input
    /// carries Pending and the first PreProcessedOperationType (both 0) unless they are set. The
    /// four Has flags and IsTemplate default to false.
    /// </summary>
    public class ListPreProcessedOperationsInput
    {
        public bool HasHomeBanking { get; set; }
        public bool HasMobile { get; set; }
        public bool HasPhoneBanking { get; set; }
        public bool HasSmsBanking { get; set; }
        public bool IsTemplate { get; set; }
        public PreProcessedOperationState StateId { get; set; }
        public PreProcessedOperationType TemplateId { get; set; }
    }

    public class ListPreProcessedOperationsOutput : MethodOutput
    {
        public ListPreProcessedOperationsOutputItem[] List { get; set; }
    }

    /// <summary>
    /// Repeats the input's HasHomeBanking, HasMobile, HasPhoneBanking, HasSmsBanking, IsTemplate,
    /// StateId and TemplateId with the same names and types, so an item can be compared with the
    /// filter field by field. Its three amounts are non-nullable decimals and its three DateTime
    /// fields are non-nullable too, so values never set read as 0 and DateTime.MinValue rather than
    /// null.
    /// </summary>
    public class ListPreProcessedOperationsOutputItem
    {
        public int PreProcessedOperationId { get; set; }
        public string SubscriptionId { get; set; }
        public string CompanySubscriptionId { get; set; }
        public string ReferenceNumber { get; set; }
        public string FriendlyName { get; set; }
        public PreProcessedOperationType TemplateId { get; set; }
        public decimal DefaultAmount { get; set; }
        public decimal MinAmount { get; set; }
        public decimal MaxAmount { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastExecutionDate { get; set; }
        public DateTime EndDate { get; set; }
        public int ExecutionCount { get; set; }
        public bool HasAcceptedConditions { get; set; }
        public string TransactionBody { get; set; }
        public bool UseDefaultAmount { get; set; }
        public bool IsTemplate { get; set; }
        public PreProcessedOperationState StateId { get; set; }
        public bool HasHomeBanking { get; set; }
        public bool HasPhoneBanking { get; set; }
        public bool HasSmsBanking { get; set; }
        public bool HasMobile { get; set; }
    }

    public class ListaApolicesMobileInput : MobileInput<ListaApolicesInput> { }

    public class ListaApolicesInput
    {
        public string NIF { get; set; }
    }

    public class ListaApolicesOutput : MethodOutput
    {
        public ListaApolicesDTO[] ListaApolices { get; set; }
    }

    /// <summary>
    /// Dates such as dataInicio, dataRenovacao and dataInformacao are strings, so their format is
    /// whatever the sender wrote, and ordering them needs parsing first. premioTotal is the only
    /// double; combining it with a decimal needs an explicit cast in either direction, e.g.
    /// (decimal)premioTotal.
    /// </summary>
    public class ListaApolicesDTO
    {
        public string numeroFiscal { get; set; }
        public string apolice { get; set; }
        public string dataInicio { get; set; }
        public string dataRenovacao { get; set; }
        public string produto { get; set; }
        public string periodicidade { get; set; }
        public string dataInformacao { get; set; }
        public double premioTotal { get; set; }
        public string capital { get; set; }
        public string plano { get; set; }
        public string matricula { get; set; }
        public string credor { get; set; }
        public string ccam { get; set; }
        public string agencia { get; set; }
        public string produtoDescricao { get; set; }
        public string periodicidadeDescricao { get; set; }
        public string objectoSeguro { get; set; }
        public string credorDescricao { get; set; }
        public string ccamDescricao { get; set; }
        public string agenciaDescricao { get; set; }
        public string metodoPagamentoDescricao { get; set; }
    }

    public class ConsultaCartoesMobileInput : MobileInput<ConsultaCartoesInput> { }

    public class ConsultaCartoesInput
    {
        public int TipoCartao { get; set; }
    }

    public class ConsultaCartoesOutput : MethodOutput
    {
        public string NrCliente { get; set; }
        public ConsultaCartoesOutputCartao[] Cartoes { get; set; }
    }

    /// <summary>
    /// Only IsVirtualCard and HasCardWallet are bool and default to false; every other field, the
    /// two dates included, is a string, so any test on them is a text comparison.
    /// </summary>
    public class ConsultaCartoesOutputCartao
    {
        public string NrCartao { get; set; }
        public string NrConta { get; set; }
        public string NrContaCartao { get; set; }
        public string DesignacaoCartao { get; set; }
        public string NomeCliente { get; set; }
        public string DataInicio { get; set; }
        public string DataValidade { get; set; }
        public string CodigoSituacaoCartao { get; set; }
        public string SituacaoCartao { get; set; }
        public string EntidadeMB { get; set; }
        public string ReferenciaMB { get; set; }
        public string NrCartaoVirtual { get; set; }
        public string EstadoCartaoVirtual { get; set; }
        public string PinCartaoVirtualAtribuido { get; set; }
        public string TokenizacaoCartaoVirtualConcluida { get; set; }
        public string Processador { get; set; }
        public bool IsVirtualCard { get; set; }
        public bool HasCardWallet { get; set; }
    }

    public class ConsultaContasAssociadasV2MobileInput : MobileInput<ConsultaContasAssociadasV2Input> { }

    public class ConsultaContasAssociadasV2Input { }

    /// <summary>
    /// Every scalar field is a string, dates included, and dataNascimento is the one lower-case
    /// name, so name-based mapping must keep that casing. Alerts and ContasList are arrays that
    /// start null, and nothing here creates them.
    /// </summary>
    public class ConsultaContasAssociadasV2Output : MethodOutput
    {
        public string CustomerBranchOffice { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerTitle { get; set; }
        public string Nif { get; set; }
        public string ClienteAbertoAlriTo { get; set; }
        public string DataAberturaCliente { get; set; }
        public string ClienteComCartoes { get; set; }
        public string dataNascimento { get; set; }
        public ConsultaContasAssociadasV2OutputAlert[] Alerts { get; set; }
        public ConsultaContasAssociadasV2OutputAccountNumbers[] ContasList { get; set; }
    }

    public class ConsultaContasAssociadasV2OutputAlert
    {
        public string Label { get; set; }
        public string AlertNumber { get; set; }
        public string Variable { get; set; }
    }

    /// <summary>
    /// All fifteen fields are strings, the opening date included, so every check on them compares
    /// text.
    /// </summary>
    public class ConsultaContasAssociadasV2OutputAccountNumbers
    {
        public string AccountNumber { get; set; }
        public string NickName { get; set; }
        public string DescProduto { get; set; }
        public string DescBalcao { get; set; }
        public string PrimeiroTitular { get; set; }
        public string DigiSit { get; set; }
        public string CondicaoActivacao { get; set; }
        public string ContaProdutoSMB { get; set; }
        public string ContaPreferencial { get; set; }
        public string ContaAbertaAlriTo { get; set; }
        public string DataAberturaConta { get; set; }
        public string DepositoEfectuado { get; set; }
        public string ContaBloqueada { get; set; }
        public string CodigoCaixa { get; set; }
        public string CodigoBalcao { get; set; }
    }

    public class DadosContaCartaoMobileInput : MobileInput<DadosContaCartaoInput> { }

    public class DadosContaCartaoInput
    {
        public string NrContaCartao { get; set; }
    }

    public class DadosContaCartaoOutput : MethodOutput
    {
        public DadosContaCartaoOutputDados Dados { get; set; }
    }

    /// <summary>
    /// Overlaps ConsultaDetalheContaCartaoCreditoOutputDetalhe, but the names differ:
    /// LimiteCreditoContaPrestacoes, SaldoDisponivelContaPrestacoes and SaldoDividaContaPrestacoes
    /// here against LimiteCreditoContaPrestacao, SaldoDisponivelContaPrestacaoes and
    /// SaldoDividaContaPrestacaoes there, so any mapping between the two must be written field by
    /// field.
    /// </summary>
    public class DadosContaCartaoOutputDados
    {
        public string ContaDO { get; set; }
        public string ContaPermanente { get; set; }
        public decimal LimiteCreditoContaCartao { get; set; }
        public decimal LimiteCreditoContaGlobal { get; set; }
        public decimal LimiteCreditoContaPrestacoes { get; set; }
        public string ModalidadePagamento { get; set; }
        public decimal SaldoDisponivelContaCartao { get; set; }
        public decimal SaldoDisponivelContaGlobal { get; set; }
        public decimal SaldoDisponivelContaPrestacoes { get; set; }
        public decimal SaldoDividaContaCartao { get; set; }
        public decimal SaldoDividaContaPrestacoes { get; set; }
    }

    public class ConsultaDetalheContasCampanhaMobileInput : MobileInput<ConsultaDetalheContasCampanhaInput> { }

    public class ConsultaDetalheContasCampanhaInput
    {
        public string NrContaCartao { get; set; }
    }

    public class ConsultaDetalheContasCampanhaOutput : MethodOutput
    {
        /// <summary>
        /// A separate total beside each entry's ValorPrestacao; nothing here computes it from the
        /// entries, so the two are read independently.
        /// </summary>
        public decimal MontanteTotalProximoPagamento { get; set; }
        public ConsultaDetalheContasCampanhaOutputDetalhe[] DetalheContas { get; set; }
    }

    public class ConsultaDetalheContasCampanhaOutputDetalhe
    {
        public DateTime DataInicio { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProximoPagamento { get; set; }
        public string NomeCampanha { get; set; }
        public string ContaCampanha { get; set; }
        public decimal ValorTotal { get; set; }
        public decimal SaldoDivida { get; set; }
        public decimal ValorPrestacao { get; set; }
    }

    public class ConsultaDocumentosDigitaisMobileInput : MobileInput<ConsultaDocumentosDigitaisInput> { }

    public class ConsultaDocumentosDigitaisInput
    {
        /// <summary>
        /// Both dates are non-nullable and nothing here orders them, so an input built without
        /// setting them holds DateTime.MinValue for each.
        /// </summary>
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
    }

    public class ResumoExtractoContaCartaoMobileInput : MobileInput<ResumoExtractoContaCartaoInput> { }

    public class ResumoExtractoContaCartaoInput
    {
        public string NrExtracto { get; set; }
        public string NrContaCartao { get; set; }
    }

    public class ResumoExtractoContaCartaoOutput : MethodOutput
    {
        public string ContaCartao { get; set; }
        public ResumoExtractoContaCartaoOutputDetalhe[] ExtractoConta { get; set; }
    }

    public class ResumoExtractoContaCartaoOutputDetalhe
    {
        public DateTime DataMovimento { get; set; }
        public DateTime DataEfectivaMovimento { get; set; }
        public string LinhaDescritivo1 { get; set; }
        public string LinhaDescritivo2 { get; set; }
        public string LinhaDescritivo3 { get; set; }
        public decimal Montante { get; set; }
        public string IndicadorDebitoCredito { get; set; }
    }

    public class ConsultaFundoMobileInput : MobileInput<ConsultaFundoInput> { }

    public class ConsultaFundoInput
    {
        public DateTime DataCotacao { get; set; }
        public string SubscriptionId { get; set; }
        public string CodigoFundo { get; set; }
    }

    /// <summary>
    /// Cotacao and the minimum amounts are plain decimals, and CasasDecimais is only an int carried
    /// beside them, so any rounding to it, for example Math.Round(Cotacao, CasasDecimais), is left
    /// to the reader; that Math.Round overload throws if the int is outside 0 to 28.
    /// </summary>
    public class ConsultaFundoOutput : MethodOutput
    {
        public string TipoFundo { get; set; }
        public string CodigoFundo { get; set; }
        public string DescritivoFundo { get; set; }
        public string TipoSubscricao { get; set; }
        public string TipoResgate { get; set; }
        public decimal NrUPSMinimoSubscricao { get; set; }
        public decimal ValorMinimoSubscricao { get; set; }
        public decimal NrUPSMinimoSubscricaoSubsequente { get; set; }
        public decimal ValorMinimoSubscricaoSubsequente { get; set; }
        public DateTime DataMinSubscricaoResgate { get; set; }
        public DateTime DataFixaSubscricao { get; set; }
        public decimal Cotacao { get; set; }
        public DateTime DataCotacao { get; set; }
        public string FamiliaDMIF { get; set; }
        public string GrupoDMIF { get; set; }
        public string CodigoMoeda { get; set; }
        public decimal RentabilidadeMediaAnul { get; set; }
        public int CasasDecimais { get; set; }
    }

    public class ConsultaFundosMobileInput : MobileInput<ConsultaFundosInput> { }

    public class ConsultaFundosInput
    {
        public DateTime DataCotacao { get; set; }
        public string SubscriptionId { get; set; }
    }

    /// <summary>
    /// Inherits every ConsultaFundoOutput field and adds none, so this reply has the single-fund
    /// shape rather than a list, and any field added to ConsultaFundoOutput appears here too.
    /// </summary>
    public class ConsultaFundosOutput : ConsultaFundoOutput { }

    public class ConsultaIntermediaOrdensMobileInput : MobileInput<ConsultaIntermediaOrdensInput> { }

    public class ConsultaIntermediaOrdensInput
    {
        public DateTime DataValorizacao { get; set; }
        public string Fundo { get; set; }
        public string NrContaInvestimento { get; set; }
        /// <summary>
        /// NrUPS below is a non-nullable decimal that reads 0 when unset; this bool is a separate
        /// field, and nothing here links the two.
        /// </summary>
        public bool NrUPSSpecified { get; set; }
        public string SubscriptionId { get; set; }
        public int TipoOperacao { get; set; }
        public decimal NrUPS { get; set; }
        public decimal ValorPatrimonial { get; set; }
    }

    public class ConsultaIntermediaOrdensOutput : MethodOutput
    {
        public decimal ValorComissao { get; set; }
        public DateTime DataLiquidacao { get; set; }
        public decimal ValorOperacao { get; set; }
        public decimal ValorEstimadoOperacao { get; set; }
    }

    public class ConsultaMovimentosMobileInput : MobileInput<ConsultaMovimentosInput> { }

    public class ConsultaMovimentosInput
    {
        public string accountNumber { get; set; }
        /// <summary>
        /// Lower-case names, as in ConsultaNMovimentosInput and MovimentosOutputHeader; both dates
        /// are non-nullable, so unset ones hold DateTime.MinValue.
        /// </summary>
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
    }

    public class ConsultaNMovimentosMobileInput : MobileInput<ConsultaNMovimentosInput> { }

    public class ConsultaNMovimentosInput
    {
        public string accountNumber { get; set; }
    }

    public class MovimentosOutput : MethodOutput
    {
        public MovimentosOutputHeader Header { get; set; }
        public MovimentosOutputOperationDetails[] OperationDetails { get; set; }
    }

    public class MovimentosOutputHeader
    {
        public string accountNumber { get; set; }
        public string firstAccountOwnerName { get; set; }
    }

    public class MovimentosOutputOperationDetails
    {
        /// <summary>
        /// amount and balanceAfterOperation are separate non-nullable decimals; nothing here
        /// derives one from the other or from the string fields beside them.
        /// </summary>
        public decimal amount { get; set; }
        public string DC { get; set; }
        public decimal balanceAfterOperation { get; set; }
        public string beneficiaryName { get; set; }
        public string description { get; set; }
        public string description1 { get; set; }
        public string description2 { get; set; }
        public string detailedDescription { get; set; }
        public DateTime operationDate { get; set; }
        public DateTime valueDate { get; set; }
        public string payerName { get; set; }
        public string payerNib { get; set; }
        public string reference { get; set; }
    }

    public class ConsultaMovimentosCartaoMobileInput : MobileInput<ConsultaMovimentosCartaoInput> { }

    public class ConsultaMovimentosCartaoInput
    {
        public string NrCartao { get; set; }
        public string NrConta { get; set; }
        /// <summary>
        /// The start date is DataInicio here but DataInicial in
        /// ConsultaMovimentosCartaoCreditoInput, so code filling both inputs must use each
        /// spelling.
        /// </summary>
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
    }

    public class ConsultaMovimentosCartaoOutput : MethodOutput
    {
        public string NrCartao { get; set; }
        public DateTime DataFim { get; set; }
        public DateTime DataInicio { get; set; }
        public string NrCliente { get; set; }
        public string NrConta { get; set; }
        public ConsultaMovimentosCartaoOutputMovimento[] Movimentos { get; set; }
    }

    public class ConsultaMovimentosCartaoOutputMovimento
    {
        public DateTime DataMovimento { get; set; }
        /// <summary>
        /// The second date is DataValor here and DataEfectivaMovimento in
        /// ConsultaMovimentosCartaoCreditoOutputMovimento, and the text lines are Descritivo1 to 3
        /// here against LinhaDescritivo1 to 3 there, so the two entry types need separate mapping.
        /// </summary>
        public DateTime DataValor { get; set; }
        public string DC { get; set; }
        public string Descritivo1 { get; set; }
        public string Descritivo2 { get; set; }
        public string Descritivo3 { get; set; }
        public string MoedaOriginal { get; set; }
        public decimal Montante { get; set; }
        public decimal MontanteOriginal { get; set; }
    }

    public class ConsultaMovimentosCartaoCreditoMobileInput : MobileInput<ConsultaMovimentosCartaoCreditoInput> { }

    public class ConsultaMovimentosCartaoCreditoInput
    {
        public string NrCartao { get; set; }
        public string NrContaCartao { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFim { get; set; }
    }

    public class ConsultaMovimentosCartaoCreditoOutput : MethodOutput
    {
        public string NrContaCartao { get; set; }
        public ConsultaMovimentosCartaoCreditoOutputMovimento[] Movimentos { get; set; }
    }

    public class ConsultaMovimentosCartaoCreditoOutputMovimento
    {
        public DateTime DataMovimento { get; set; }
        public DateTime DataEfectivaMovimento { get; set; }
        public string DC { get; set; }
        public string LinhaDescritivo1 { get; set; }
        public string LinhaDescritivo2 { get; set; }
        public string LinhaDescritivo3 { get; set; }
        public string MoedaOriginal { get; set; }
        public decimal Montante { get; set; }
        public decimal MontanteOriginal { get; set; }
    }

    public class ConsultaNibMobileInput : MobileInput<ConsultaNibInput> { }

    public class ConsultaNibInput
    {
        public string AccountNumber { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class NibOutput : MethodOutput
    {
        public string BIC { get; set; }
        public string CodTitularidade { get; set; }
        public string IBAN { get; set; }
        public string NAM { get; set; }
    }

    public class ConsultaNomeTitularContaDepositoMobileInput : MobileInput<ConsultaNomeTitularContaDepositoInput> { }

    public class ConsultaNomeTitularContaDepositoInput
    {
        public string NrConta { get; set; }
    }

    public class ConsultaNomeTitularContaDepositoOutput : MethodOutput
    {
        public string customerName { get; set; }
    }

    public class ConsultarPosicaoIntegradaMobileInput : MobileInput<ConsultarPosicaoIntegradaInput> { }

    public class ConsultarPosicaoIntegradaInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ConsultarPosicaoIntegradaOutput : MethodOutput
    {
        public decimal TotalDepositos { get; set; }
        public decimal TotalResponsabilidades { get; set; }
        /// <summary>
        /// Two totals plus a per-entry SaldoTotal and Percentagem, all plain decimals; nothing here
        /// sums the entries into the totals or fixes the scale of Percentagem.
        /// </summary>
        public ConsultarPosicaoIntegradaContasDetalhe[] Contas { get; set; }
    }

    public class ConsultarPosicaoIntegradaContasDetalhe
    {
        public string CodigoClasse { get; set; }
        public string CodigoGrupo { get; set; }
        public decimal SaldoTotal { get; set; }
        public decimal Percentagem { get; set; }
    }

    public class ContasTitulosNrAdesaoMobileInput : MobileInput<ContasTitulosNrAdesaoInput> { }

    public class ContasTitulosNrAdesaoInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ContasTitulosNrAdesaoOutput : MethodOutput
    {
        public bool HasBolsa { get; set; }
        public decimal TotalBolsa { get; set; }
    }

    public class ListaProdutosMobileInput : MobileInput<ListaProdutosInput> { }

    public class ListaProdutosInput
    {
        public string NIF { get; set; }
    }

    public class ListaProdutosOutput : MethodOutput
    {
        public Produto[] Produtos { get; set; }
    }

    public class Produto
    {
        public string CodigoTipoApolice { get; set; }
        public decimal Saldo { get; set; }
    }

    public class ConsultaPrecarioTransferenciaSepaMobileInput : MobileInput<ConsultaPrecarioTransferenciaSepaInput> { }

    public class ConsultaPrecarioTransferenciaSepaInput
    {
        public string ContaOrigem { get; set; }
        public string CanalPrecario { get; set; }
        public string CodigoComissao { get; set; }
        public string IBANDestino { get; set; }
    }

    public class ConsultaPrecarioTransferenciaSepaOutput : MethodOutput
    {
        public string CodigoComissao { get; set; }
        public decimal MontanteComissao { get; set; }
        public string DescricaoExtrato { get; set; }
        public decimal ImpostoSelo { get; set; }
    }

    public class ConsultaSaldoMobileInput : MobileInput<ConsultaSaldoInput> { }

    public class ConsultaSaldoInput
    {
        public string AccountNumber { get; set; }
    }

    /// <summary>
    /// The four amounts are independent non-nullable decimals with lower-case names; nothing here
    /// derives one from another, and each reads 0 when unset.
    /// </summary>
    public class SaldoOutput : MethodOutput
    {
        public decimal accountingBalance { get; set; }
        public decimal authorizedBalance { get; set; }
        public decimal availableBalance { get; set; }
        public string firstAccountOwnerName { get; set; }
        public decimal pendingChargeTotal { get; set; }
    }

    public class ConsultaTransferenciaSepaMobileInput : MobileInput<ConsultaTransferenciaSepaInput> { }

    public class ConsultaTransferenciaSepaInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ConsultaDetalheContaCartaoCreditoMobileInput : MobileInput<ConsultaDetalheContaCartaoCreditoInput> { }

    public class ConsultaDetalheContaCartaoCreditoInput
    {
        public string NrContaCartao { get; set; }
    }

    public class ConsultaDetalheContaCartaoCreditoOutput : MethodOutput
    {
        public ConsultaDetalheContaCartaoCreditoOutputDetalhe Detalhe { get; set; }
    }

    public class ConsultaDetalheContaCartaoCreditoOutputDetalhe
    {
        public string NIBLiquidacao { get; set; }
        public string NrConta { get; set; }
        public decimal LimiteCreditoContaGlobal { get; set; }
        public decimal LimiteCreditoContaCartao { get; set; }
        public decimal LimiteCreditoContaPrestacao { get; set; }
        public decimal SaldoDividaContaCartao { get; set; }
        public decimal SaldoDividaContaPrestacaoes { get; set; }
        public decimal SaldoDisponivelContaCartao { get; set; }
        public decimal SaldoDisponivelContaPrestacaoes { get; set; }
        public string ModalidadeActualPagamento { get; set; }
        public decimal PagamentoMinimoObrigatorio { get; set; }
        public DateTime DataLimitePagamento { get; set; }
        public string EntidadeMB { get; set; }
        public string ReferenciaMB { get; set; }
        public decimal PagamentoAtraso { get; set; }
        public DateTime DataProximoPagamento { get; set; }
        public decimal ValorProximoPagamento { get; set; }
        public DateTime DataUltimoFecho { get; set; }
    }

    public class EndSessionMobileMobileInput : MobileInput<EndSessionMobileInput> { }

    public class EndSessionMobileInput
    {
        /// <summary>
        /// A lower-case sessionId string; StartSessionMobileOutput returns both MobileSessionId and
        /// SessionIdEncrypted, and nothing here says which one goes in.
        /// </summary>
        public string sessionId { get; set; }
    }

    public class GetDocumentPDFMobileInput : MobileInput<GetDocumentPDFInput> { }

    public class GetDocumentPDFInput
    {
        public string SubscriptionId { get; set; }
    }

    public class GetMobileDeviceIdMobileInput : MobileInput<GetMobileDeviceIdInput> { }

    public class GetMobileDeviceIdInput
    {
        public string SubscriptionId { get; set; }
        public MobileCredentials MobileCredentials { get; set; }
    }

    public class GetMobileDeviceIdOutput : MethodOutput
    {
        public string DeviceId { get; set; }
    }

    public class GetRepresentantRoleAndSignatureOutput : MethodOutput
    {
        public string RoleId { get; set; }
        public string RoleName { get; set; }
        public string SignatureType { get; set; }
    }

    public class GetTransactionDetailsMobileInput : MobileInput<GetTransactionDetailsInput> { }

    public class GetTransactionDetailsInput
    {
        public long LogEntryId { get; set; }
    }

    public class InserirRetirarCartaoListaNegraMobileInput : MobileInputWithCredentials<InserirRetirarCartaoListaNegraInput> { }

    public class InserirRetirarCartaoListaNegraInput
    {
        public string NrCartao { get; set; }
        public string AccaoPretendida { get; set; }
        public string NomeCartao { get; set; }
    }

    public class InserirRetirarCartaoListaNegraOutput : TransactionOutput { }

    /// <summary>
    /// Mixes all-caps names (ENTIDAD, REFPAG, TAMT, DESCENT) with Pascal-case ones, so name-based
    /// mapping must keep each spelling as written; TAMT is a non-nullable decimal and reads 0 when
    /// unset.
    /// </summary>
    public class PagamentoServicosOutput : TransactionOutput
    {
        public string Name { get; set; }
        public string ENTIDAD { get; set; }
        public string REFPAG { get; set; }
        public decimal TAMT { get; set; }
        public DateTime DataOperacao { get; set; }
        public string DESCENT { get; set; }
    }

    public class PagamentosSegSocialMobileInput : MobileInputWithCredentials<PagamentosSegSocialInput> { }

    /// <summary>
    /// Year and month travel as strings, while Amount and MonthlyRemunerationValue are decimals.
    /// ConsultaPagamentosSegSocialInput has the same fields in lower case except Amount, and its
    /// reply returns amount but not ssIdCompany, so filling this input from a query means mapping
    /// field by field and taking SsIdCompany from the query input.
    /// </summary>
    public class PagamentosSegSocialInput
    {
        public string Account { get; set; }
        public decimal Amount { get; set; }
        public string MonthPayment { get; set; }
        public string PaymentFrequenceType { get; set; }
        public string PaymentType { get; set; }
        public string PaymentUnit { get; set; }
        public string SsId { get; set; }
        public string SsIdCompany { get; set; }
        public string YearPayment { get; set; }
        public decimal MonthlyRemunerationValue { get; set; }
        public string PaymentDescription { get; set; }
        public string PaymentFrequenceDescription { get; set; }
    }

    public class PagamentosSegSocialOutput : TransactionOutput
    {
        public string paymentId { get; set; }
    }

    /// <summary>
    /// Generic over the entry type, with no constraint on TComissoes. The seven concrete replies
    /// below each close it over an empty subclass of PrecarioDadosComissaoOutputComissoes, so every
    /// entry carries the same seven fields while each reply keeps its own type. Code written
    /// against the base entry class can read any of them; an entry array can also be viewed as
    /// PrecarioDadosComissaoOutputComissoes[] through C# array covariance, but storing a different
    /// subclass into that view throws ArrayTypeMismatchException.
    /// </summary>
    public class PrecarioDadosComissaoOutput<TComissoes> : MethodOutput
    {
        public TComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoOutputComissoes
    {
        public string CodigoComissao { get; set; }
        public string CodigoComissaoCentral { get; set; }
        public string DescritivoComissao { get; set; }
        /// <summary>
        /// IVA is a string, while ValorComissao and ValorImposto are decimals, so only those two
        /// can be summed directly.
        /// </summary>
        public string IVA { get; set; }
        public decimal ValorComissao { get; set; }
        public decimal ValorImposto { get; set; }
        public string Verba { get; set; }
    }

    public class PrecarioDadosComissaoCriarAdiantamentoMobileInput : MobileInput<PrecarioDadosComissaoCriarAdiantamentoInput> { }

    public class PrecarioDadosComissaoCriarAdiantamentoInput
    {
        public string NrContaCATesouraria { get; set; }
        public DateTime DataValor { get; set; }
        public decimal ValorFactura { get; set; }
    }

    public class PrecarioDadosComissaoCriarAdiantamentoOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoCriarAdiantamentoOutputComissoes> { }

    public class PrecarioDadosComissaoCriarAdiantamentoOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaMobileInput : MobileInput<PrecarioDadosComissaoCriarAgendamentoTesourariaInput> { }

    /// <summary>
    /// Adds nothing to PrecarioDadosComissaoCriarAdiantamentoInput, so it carries the same three
    /// fields, and any change there changes this input too.
    /// </summary>
    public class PrecarioDadosComissaoCriarAgendamentoTesourariaInput : PrecarioDadosComissaoCriarAdiantamentoInput { }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoCriarAgendamentoTesourariaOutputComissoes> { }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoCriarAntecipacaoMobileInput : MobileInput<PrecarioDadosComissaoCriarAntecipacaoInput> { }

    /// <summary>
    /// Has the same DataValor and ValorFactura as PrecarioDadosComissaoCriarAdiantamentoInput but
    /// is declared separately, with NrConta in place of NrContaCATesouraria, so it does not follow
    /// changes to that class.
    /// </summary>
    public class PrecarioDadosComissaoCriarAntecipacaoInput
    {
        public string NrConta { get; set; }
        public DateTime DataValor { get; set; }
        public decimal ValorFactura { get; set; }
    }

    public class PrecarioDadosComissaoCriarAntecipacaoOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoCriarAntecipacaoOutputComissoes> { }

    public class PrecarioDadosComissaoCriarAntecipacaoOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoPedidoLivroChequesMobileInput : MobileInput<PrecarioDadosComissaoPedidoLivroChequesInput> { }

    public class PrecarioDadosComissaoPedidoLivroChequesInput
    {
        public string ContaOrigem { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
        /// <summary>
        /// checkBookType starts lower-case while its neighbours are Pascal-case, so name-based
        /// mapping must keep that spelling.
        /// </summary>
        public string checkBookType { get; set; }
        public string ChequeAOrdem { get; set; }
        public string Correio { get; set; }
    }

    public class PrecarioDadosComissaoPedidoLivroChequesOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoPedidoLivroChequesOutputComissoes> { }

    public class PrecarioDadosComissaoPedidoLivroChequesOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMobileInput : MobileInput<PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput> { }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput
    {
        public string ContaOrigem { get; set; }
        public string ContaDestino { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutputComissoes> { }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoTransferenciaInterbancariaMobileInput : MobileInput<PrecarioDadosComissaoTransferenciaInterbancariaInput> { }

    /// <summary>
    /// Like PrecarioDadosComissaoTransferenciaPermanenteInput, adds nothing to the CtaCartaoCtaDO
    /// input, so all three share ContaOrigem, ContaDestino, DataValor and Montante and change
    /// together.
    /// </summary>
    public class PrecarioDadosComissaoTransferenciaInterbancariaInput : PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput { }

    public class PrecarioDadosComissaoTransferenciaInterbancariaOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoTransferenciaInterbancariaOutputComissoes> { }

    public class PrecarioDadosComissaoTransferenciaInterbancariaOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class PrecarioDadosComissaoTransferenciaPermanenteMobileInput : MobileInput<PrecarioDadosComissaoTransferenciaPermanenteInput> { }

    public class PrecarioDadosComissaoTransferenciaPermanenteInput : PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput { }

    public class PrecarioDadosComissaoTransferenciaPermanenteOutput : PrecarioDadosComissaoOutput<PrecarioDadosComissaoTransferenciaPermanenteOutputComissoes> { }

    public class PrecarioDadosComissaoTransferenciaPermanenteOutputComissoes : PrecarioDadosComissaoOutputComissoes { }

    public class ReferenciaDUCMobileInput : MobileInput<ReferenciaDUCInput> { }

    public class ReferenciaDUCInput
    {
        public string DUC { get; set; }
        public string NrConta { get; set; }
    }

    /// <summary>
    /// PagamentoDUCInput has Montante and DescImposto with the same names and types as this reply,
    /// and DUC as in ReferenciaDUCInput, so a lookup can supply those three fields of a payment
    /// input; this reply has no NIF, period or year fields to supply the rest.
    /// </summary>
    public class ReferenciaDUCOutput : MethodOutput
    {
        public string TipoRecolha { get; set; }
        public DateTime DataLimite { get; set; }
        public string DescImposto { get; set; }
        public decimal Montante { get; set; }
        public string TipoDUC { get; set; }
        public string TipoImposto { get; set; }
    }

    public class RegisterMobileMobileInput : MobileInput<RegisterMobileInput> { }

    public class RegisterMobileInput
    {
        public string SubscriptionId { get; set; }
        public string DeviceId { get; set; }
    }

    public class StartSessionMobileMobileInput : MobileInput<StartSessionMobileInput> { }

    public class StartSessionMobileInput
    {
        public string SubscriptionId { get; set; }
        /// <summary>
        /// OverrideExisting defaults to false; FingerPrint, OriginatingIP and UserAgent are plain
        /// strings that nothing here fills in.
        /// </summary>
        public bool OverrideExisting { get; set; }
        public string FingerPrint { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public string OriginatingIP { get; set; }
        public string UserAgent { get; set; }
    }

    public class StartSessionMobileOutput : MethodOutput
    {
        public string MobileSessionId { get; set; }
        public string SessionIdEncrypted { get; set; }
        /// <summary>
        /// A non-nullable Guid, so an unset value is Guid.Empty; NrOfTransactions reads 0,
        /// MustSignContract false and Tags null until set.
        /// </summary>
        public Guid FrontendGuid { get; set; }
        public int NrOfTransactions { get; set; }
        public string[] Tags { get; set; }
        public string ListenAccessEndpoint { get; set; }
        public bool MustSignContract { get; set; }
    }

    public class TransferenciaCtaCartaoCtaDOMobileInput : MobileInputWithCredentials<TransferenciaCtaCartaoCtaDOInput> { }

    public class TransferenciaCtaCartaoCtaDOInput
    {
        public string ContaCartao { get; set; }
        public decimal Montante { get; set; }
    }

    public class TransferenciaCtaCartaoCtaDOOutput : TransactionOutput
    {
        public string NomeTitular { get; set; }
        public string NrContaDO { get; set; }
        public decimal Comissao { get; set; }
    }

    public class TransferenciaDividaCtaCartaoCtaPermanenteMobileInput : MobileInputWithCredentials<TransferenciaDividaCtaCartaoCtaPermanenteInput> { }

    public class TransferenciaDividaCtaCartaoCtaPermanenteInput
    {
        public string ContaCartao { get; set; }
        public decimal Montante { get; set; }
        public string ContaPermanente { get; set; }
    }

    /// <summary>
    /// Repeats ContaCartao and Montante from TransferenciaDividaCtaCartaoCtaPermanenteInput;
    /// nothing here checks that they echo the request.
    /// </summary>
    public class TransferenciaDividaCtaCartaoCtaPermanenteOutput : TransactionOutput
    {
        public string NomeTitular { get; set; }
        public string ContaCartao { get; set; }
        public decimal Montante { get; set; }
    }

    public class TransferenciaInterbancariaMobileInput : MobileInputWithCredentials<TransferenciaInterbancariaInput> { }

    public class TransferenciaInterbancariaInput
    {
        public string accountNumber { get; set; }
        /// <summary>
        /// A double, while most amounts here are decimal: a decimal value needs an explicit cast,
        /// e.g. (double)25.10m, and the reverse conversion is explicit too. Notificacao below has
        /// no initializer, so it stays null until assigned, unlike the one in
        /// TransferenciaSepaInput.
        /// </summary>
        public double amount { get; set; }
        public string description { get; set; }
        public string nib { get; set; }
        public string operationCode { get; set; }
        public string nomeBeneficiario { get; set; }
        public TransferenciaInterbancariaInputNotificacaoDetalhe Notificacao { get; set; }
    }

    public class TransferenciaInterbancariaInputNotificacaoDetalhe
    {
        public string Contacto { get; set; }
        public string Tipo { get; set; }
    }

    public class TransferenciaInterbancariaOutput : TransactionOutput { }

    public class TransferenciaNacionalOutput : TransactionOutput
    {
        public string BackEnd { get; set; }
        public decimal Comissao { get; set; }
        public decimal ComissaoTransferenciaUrgente { get; set; }
        public string Desc { get; set; }
        public string DescricaoComissao { get; set; }
        public string DescricaoDespesas { get; set; }
        public decimal DespesasOUR { get; set; }
        public decimal DespesasTelegraficas { get; set; }
        public decimal ImpostoSobreDespesasTelegraficas { get; set; }
        public decimal ImpostoSelo { get; set; }
        public decimal ImpostoSobreComissaoTransferenciaUrgente { get; set; }
        public decimal ImpostoSobreDespesasOUR { get; set; }
        public decimal MontanteComissao { get; set; }
        public decimal MontanteDespesas { get; set; }
        public long PmcLogEntryId { get; set; }
        public string RefSrv { get; set; }
        public decimal ValorIVA { get; set; }
    }

    public class TransferenciaSepaMobileInput : MobileInputWithCredentials<TransferenciaSepaInput> { }

    public class TransferenciaSepaInput
    {
        public string BICBancoBeneficiario { get; set; }
        public string ChaveRefSepa { get; set; }
        public string CodigoCOE { get; set; }
        public string CodigoComissao { get; set; }
        public string CodigoDespesas { get; set; }
        public string CodigoMoeda { get; set; }
        public string CodigoOperacao { get; set; }
        public string ContaDO { get; set; }
        /// <summary>
        /// A string, not a bool, so any test on it compares text.
        /// </summary>
        public string HasStrongAuthentication { get; set; }
        public string IBANContaBeneficiario { get; set; }
        public string InformacaoComplementar { get; set; }
        public double Montante { get; set; }
        public double MontanteComissao { get; set; }
        public string NomeBenificiario { get; set; }
        /// <summary>
        /// Created at construction, so Notificacao starts non-null with Contacto and Tipo both
        /// null, and code can set those two without creating the object first; assigning null
        /// afterwards is still allowed. Montante and MontanteComissao above are doubles, as in
        /// TransferenciaInterbancariaInput.
        /// </summary>
        public TransferenciaInterbancariaInputNotificacaoDetalhe Notificacao { get; set; } = new TransferenciaInterbancariaInputNotificacaoDetalhe();
    }

    public class UpdateSubscriptionPermissionMobileInput : MobileInput<UpdateSubscriptionPermissionInput> { }

    public class UpdateSubscriptionPermissionInput
    {
        public string NrAdesaoTorvaBex { get; set; }
        public int PermissionId { get; set; }
        public bool Activated { get; set; }
    }

    public class UpdateSubscriptionPinMobileInput : MobileInputWithCredentials<UpdateSubscriptionPinInput> { }

    /// <summary>
    /// Same new-PIN pair as SetClientPinInput, but its envelope is MobileInputWithCredentials,
    /// where SetClientPinMobileInput uses plain MobileInput.
    /// </summary>
    public class UpdateSubscriptionPinInput
    {
        public string NrAdesaoTorvaBex { get; set; }
        public string NewMobilePin { get; set; }
        public string NewMobilePinConfirmation { get; set; }
    }

    public class PagamentoCtaCartaoV2MobileInput : MobileInputWithCredentials<PagamentoCtaCartaoV2Input> { }

    public class PagamentoCtaCartaoV2Input
    {
        public string NrCtaCartao { get; set; }
        public string IdCanal { get; set; }
        public string NrCtaDO { get; set; }
        public decimal Montante { get; set; }
        public string NrCartao { get; set; }
    }

    public class PagamentoCtaCartaoV2Output : TransactionOutput
    {
        public string CodigoPostal { get; set; }
        public string LinhaMorada1 { get; set; }
        public string LinhaMorada2 { get; set; }
        public string Localidade { get; set; }
        public string MoedaConta { get; set; }
        public string NomePrimeiroTitular { get; set; }
        public string NrCtaDO { get; set; }
        public string PaisMorada { get; set; }
        public decimal SaldoDisponivelAposTransaccao { get; set; }
    }

    public enum tipoDescricao
    {
    }

    /// <summary>
    /// Account is 0 and so the default of every BeneficiaryTypeId left unset, in
    /// GetBeneficiariesHMBonlyInput and Beneficiary alike; CAAccountNumber is 1.
    /// </summary>
    public enum BeneficiaryType
    {
        Account,
        CAAccountNumber
    }

    public class PagamentoDUCMobileInput : MobileInputWithCredentials<PagamentoDUCInput> { }

    public class PagamentoDUCInput
    {
        public decimal Montante { get; set; }
        public string NrContaDO { get; set; }
        public string DUC { get; set; }
        public string NIF { get; set; }
        public string Periodo { get; set; }
        public string DescricaoPeriodo { get; set; }
        public string Ano { get; set; }
        public string DescImposto { get; set; }
    }

    public class PagamentoDUCOutput : TransactionOutput
    {
        public string NomeAbreviado { get; set; }
    }

    public class CarregamentoTelemovelInternetMobileInput : MobileInputWithCredentials<CarregamentoTelemovelInternetInputDetalhe> { }

    public class CarregamentoTelemovelInternetInputDetalhe
    {
        public string entityId { get; set; }
        public string account { get; set; }
        public string reference { get; set; }
        /// <summary>
        /// The only nullable amount here: a double? whose null stays distinct from 0, where the
        /// other amounts are non-nullable.
        /// </summary>
        public double? amount { get; set; }
        public string nif { get; set; }
        public string TipoNotificacao { get; set; }
        public string ContactoNotificacao { get; set; }
        public string Entidade { get; set; }
        public string CodigoParametro { get; set; }
        public string ReferenciaEspecial { get; set; }
        public string ReferenciaAdicional { get; set; }
        /// <summary>
        /// A bool beside the ReferenciaEspecial and ReferenciaAdicional strings; nothing here keeps
        /// them consistent.
        /// </summary>
        public bool IsSpecialReference { get; set; }
        public string Service { get; set; }
        public string Product { get; set; }
    }

    public class CarregamentoTelemovelInternetOutput : TransactionOutput
    {
        /// <summary>
        /// Lower-case property name; it stays null until set, since nothing here creates the
        /// details object.
        /// </summary>
        public CarregamentoTelemovelInternetOutputDetails details { get; set; }
    }

    public class CarregamentoTelemovelInternetOutputDetails
    {
        public string entity { get; set; }
        public string entityAddress { get; set; }
        public string entityBusinessCapital { get; set; }
        public string entityNif { get; set; }
        public string entityRegistryId { get; set; }
        public string receiptId { get; set; }
        public string receiptReference { get; set; }
    }

    public class ObtemDescricoesSibalMobileInput : MobileInput<ObtemDescricoesSibalInput> { }

    public class ObtemDescricoesSibalInput
    {
        public string Codigo { get; set; }
        public tipoDescricao Tipo { get; set; }
    }

    public class ObtemDescricoesSibalOutput : MethodOutput
    {
        public ObtemDescricoesSibalOutputDetalhe[] Detalhe { get; set; }
    }

    public class ObtemDescricoesSibalOutputDetalhe
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
    }

    public class ConsultaPagamentosSegSocialMobileInput : MobileInput<ConsultaPagamentosSegSocialInput> { }

    public class ConsultaPagamentosSegSocialInput
    {
        public string account { get; set; }
        public string paymentType { get; set; }
        public string paymentDescription { get; set; }
        public string ssId { get; set; }
        public string ssIdCompany { get; set; }
        public string yearPayment { get; set; }
        public string monthPayment { get; set; }
        public decimal monthlyRemunerationValue { get; set; }
        public string paymentFrequenceType { get; set; }
        public string paymentFrequenceDescription { get; set; }
        public string paymentUnit { get; set; }
    }

    public class ConsultaPagamentosSegSocialOutput : MethodOutput
    {
        public string account { get; set; }
        public decimal amount { get; set; }
        public string paymentType { get; set; }
        public string paymentDescription { get; set; }
        public string ssId { get; set; }
        public string yearPayment { get; set; }
        public string monthPayment { get; set; }
        public decimal monthlyRemunerationValue { get; set; }
        public string paymentFrequenceType { get; set; }
        public string paymentFrequenceDescription { get; set; }
        public string paymentUnit { get; set; }
        public string codeMsg { get; set; }
        public string entityId { get; set; }
        public string entity { get; set; }
    }

    public class ConsultaDesignacaoEntidadeMobileInput : MobileInput<ConsultaDesignacaoEntidadeInput> { }

    public class ConsultaDesignacaoEntidadeInput
    {
        public string Entidade { get; set; }
    }

    public class ConsultaDesignacaoEntidadeOutput : MethodOutput
    {
        public string Designacao { get; set; }
    }

    public class GetBeneficiariesHMBonlyMobileInput : MobileInput<GetBeneficiariesHMBonlyInput> { }

    public class GetBeneficiariesHMBonlyInput
    {
        public string SubscriptionId { get; set; }
        public BeneficiaryType BeneficiaryTypeId { get; set; }
    }

    public class GetBeneficiariesHMBonlyOutput : MethodOutput
    {
        /// <summary>
        /// Null until set; each Beneficiary's Data is a single string that nothing here parses.
        /// </summary>
        public Beneficiary[] Beneficiaries { get; set; }
    }

    public class Beneficiary
    {
        public int BeneficiaryId { get; set; }
        public string SubscriptionId { get; set; }
        public BeneficiaryType BeneficiaryTypeId { get; set; }
        public string Data { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string BeneficiaryName { get; set; }
    }

    public class GetExistingPdfMobileInput : MobileInput<GetExistingPdfInput> { }

    public class GetExistingPdfInput
    {
        public long ReportInstanceId { get; set; }
    }

    public class GetExistingPdfOutput : MethodOutput
    {
        public byte[] Pdf { get; set; }
    }
}
