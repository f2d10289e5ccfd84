using System;
using System.Collections.Generic;

namespace meltania.Proxies
{
    public enum MessageType
    {
        OnlineResponse,
        Authentication,
        Asynchronous,
        Pending,
        Warning,
        PreAUTO,
        APPROVE_REQUEST_OPERATION
    }

    public enum PreProcessedOperationState
    {
        Pending,
        Approved,
        Rejected,
        Canceled
    }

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

    public enum TransactionStatus
    {
        Pending,
        Processing,
        Processed,
        Failed
    }

    public enum BusinessOperationStatus
    {
        Pending,
        Authorized,
        Executed,
        Rejected,
        Canceled
    }

    public class TransactionPayload
    {
        public object Item { get; set; }
    }

    public class AuthorizeOutput : TransactionOutput
    {
    }

    public class Transaction : MethodOutput
    {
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

    public class GetNewPdfV3MobileInput
    {
        public GetNewPdfV3Input Input { get; set; } = new GetNewPdfV3Input();
    }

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
        public string Pdf { get; set; }
    }

    public class DeviceInfo
    {
        public string DeviceId { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string SoftwareVersion { get; set; }
        public string OperatingSystem { get; set; }
        public string LanguageVersion { get; set; }
    }

    public class ActivateMobileMobileInput
    {
        public ActivateMobileInput Input { get; set; } = new ActivateMobileInput();
    }

    public class ActivateMobileInput
    {
        public string SubscriptionId { get; set; }
        public string DeviceUID { get; set; }
        public DeviceInfo DeviceInfo { get; set; }
        public MobileCredentials MobileCredentials { get; set; }
    }

    public class AlteracaoModalidadePagamentoCartaoCreditoMobileInput : MethodInputWithCredentialsHeader
    {
        public AlteracaoModalidadePagamentoCartaoCreditoInput Input { get; set; } = new AlteracaoModalidadePagamentoCartaoCreditoInput();
    }

    public class AlteracaoModalidadePagamentoCartaoCreditoInput
    {
        public string ModalidadePagamento { get; set; }
        public string NrContaCartao { get; set; }
    }

    public class AlteracaoModalidadePagamentoCartaoCreditoOutput : TransactionOutput
    {
    }

    public class ConsultaTransferenciaNacionalMobileInput
    {
        public ConsultaTransferenciaNacionalInput Input { get; set; } = new ConsultaTransferenciaNacionalInput();
    }

    public class ConsultaTransferenciaNacionalInput
    {
        public string SubscriptionId { get; set; }
        public ConsultaTransferenciaNacionalInputDadosGerais dadosGerais { get; set; }
        public ConsultaTransferenciaNacionalInputDadosOrdenante dadosOrdenante { get; set; }
        public ConsultaTransferenciaNacionalInputDadosOperacao dadosOperacao { get; set; }
        public ConsultaTransferenciaNacionalInputDadosBeneficiario dadosBeneficiario { get; set; }
        public ConsultaTransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario { get; set; }
    }

    public class ConsultaTransferenciaNacionalInputDadosGerais
    {
        public string CodigoOrigem { get; set; }
    }

    public class ConsultaTransferenciaNacionalInputDadosOrdenante
    {
        public string CodigoMoedaContaOrdenante { get; set; }
        public string CodigoTransaccao { get; set; }
        public string TipoNotificacao { get; set; }
        public string ContactoNotificacao { get; set; }
        public string ContaOrdenante { get; set; }
        public string NomeOrdenante { get; set; }
        public string SubscriptionId { get; set; }
        public string TipoOrdenante { get; set; }
    }

    public class ConsultaTransferenciaNacionalInputDadosOperacao
    {
        public string CodigoDespesas { get; set; }
        public string CodigoMoedaOperacao { get; set; }
        public string CodigoOperacao { get; set; }
        public string InformacaoComplementar { get; set; }
        public decimal Montante { get; set; }
        public string DataDispinibilizacaoBeneficiario { get; set; }
        public string Urgente { get; set; }
    }

    public class ConsultaTransferenciaNacionalInputDadosBeneficiario
    {
        public string IBANContaBeneficiario { get; set; }
        public string TipoContaBeneficiario { get; set; }
        public string NomeBenificiario { get; set; }
        public string MoradaBeneficiario { get; set; }
        public string LocalidadeBeneficiario { get; set; }
        public string PaisBeneficiario { get; set; }
    }

    public class ConsultaTransferenciaNacionalInputDadosBancoBeneficiario
    {
        public string BICBancoBeneficiario { get; set; }
        public string NomeBancoBeneficiario { get; set; }
        public string BalcaoBancoBeneficiario { get; set; }
        public string EnderecoBancoBeneficiario { get; set; }
        public string CodigoPaisBancoBeneficiario { get; set; }
    }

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

    public class ListPreProcessedOperationsMobileInput
    {
        public ListPreProcessedOperationsInput Input { get; set; } = new ListPreProcessedOperationsInput();
    }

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

    public class ListaApolicesMobileInput
    {
        public ListaApolicesInput Input { get; set; } = new ListaApolicesInput();
    }

    public class ListaApolicesInput
    {
        public string NIF { get; set; }
    }

    public class ListaApolicesOutput : MethodOutput
    {
        public ListaApolicesDTO[] ListaApolices { get; set; }
    }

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

    public class ConsultaCartoesMobileInput
    {
        public ConsultaCartoesInput Input { get; set; } = new ConsultaCartoesInput();
    }

    public class ConsultaCartoesInput
    {
        public int TipoCartao { get; set; }
    }

    public class ConsultaCartoesOutput : MethodOutput
    {
        public string NrCliente { get; set; }
        public ConsultaCartoesOutputCartao[] Cartoes { get; set; }
    }

    public class ConsultaCartoesOutputCartao
    {
        public bool IsVirtualCard { get; set; }
    }

    public class ConsultaContasAssociadasV2MobileInput
    {
        public ConsultaContasAssociadasV2Input Input { get; set; } = new ConsultaContasAssociadasV2Input();
    }

    public class ConsultaContasAssociadasV2Input
    {
    }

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

    public class DadosContaCartaoMobileInput
    {
        public DadosContaCartaoInput Input { get; set; } = new DadosContaCartaoInput();
    }

    public class DadosContaCartaoInput
    {
        public string NrContaCartao { get; set; }
    }

    public class DadosContaCartaoOutput : MethodOutput
    {
        public DadosContaCartaoOutputDados Dados { get; set; }
    }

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

    public class ConsultaDetalheContasCampanhaMobileInput
    {
        public ConsultaDetalheContasCampanhaInput Input { get; set; } = new ConsultaDetalheContasCampanhaInput();
    }

    public class ConsultaDetalheContasCampanhaInput
    {
        public string NrContaCartao { get; set; }
    }

    public class ConsultaDetalheContasCampanhaOutput : MethodOutput
    {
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

    public class ConsultaDocumentosDigitaisMobileInput
    {
        public ConsultaDocumentosDigitaisInput Input { get; set; } = new ConsultaDocumentosDigitaisInput();
    }

    public class ConsultaDocumentosDigitaisInput
    {
        public DateTime DataInicio { get; set; }
        public DateTime DataFim { get; set; }
    }

    public class ResumoExtractoContaCartaoMobileInput
    {
        public ResumoExtractoContaCartaoInput Input { get; set; } = new ResumoExtractoContaCartaoInput();
    }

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

    public class ConsultaFundoMobileInput
    {
        public ConsultaFundoInput Input { get; set; } = new ConsultaFundoInput();
    }

    public class ConsultaFundoInput
    {
        public DateTime DataCotacao { get; set; }
        public string SubscriptionId { get; set; }
        public string CodigoFundo { get; set; }
    }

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

    public class ConsultaFundosMobileInput
    {
        public ConsultaFundosInput Input { get; set; } = new ConsultaFundosInput();
    }

    public class ConsultaFundosInput
    {
        public DateTime DataCotacao { get; set; }
        public string SubscriptionId { get; set; }
    }

    public class ConsultaFundosOutput : ConsultaFundoOutput
    {
    }

    public class ConsultaIntermediaOrdensMobileInput
    {
        public ConsultaIntermediaOrdensInput Input { get; set; } = new ConsultaIntermediaOrdensInput();
    }

    public class ConsultaIntermediaOrdensInput
    {
        public DateTime DataValorizacao { get; set; }
        public string Fundo { get; set; }
        public string NrContaInvestimento { get; set; }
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

    public class ConsultaMovimentosMobileInput
    {
        public ConsultaMovimentosInput Input { get; set; } = new ConsultaMovimentosInput();
    }

    public class ConsultaMovimentosInput
    {
        public string accountNumber { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
    }

    public class ConsultaNMovimentosMobileInput
    {
        public ConsultaNMovimentosInput Input { get; set; } = new ConsultaNMovimentosInput();
    }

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

    public class ConsultaMovimentosCartaoMobileInput
    {
        public ConsultaMovimentosCartaoInput Input { get; set; } = new ConsultaMovimentosCartaoInput();
    }

    public class ConsultaMovimentosCartaoInput
    {
        public string NrCartao { get; set; }
        public string NrConta { get; set; }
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
        public DateTime DataValor { get; set; }
        public string DC { get; set; }
        public string Descritivo1 { get; set; }
        public string Descritivo2 { get; set; }
        public string Descritivo3 { get; set; }
        public string MoedaOriginal { get; set; }
        public decimal Montante { get; set; }
        public decimal MontanteOriginal { get; set; }
    }

    public class ConsultaMovimentosCartaoCreditoMobileInput
    {
        public ConsultaMovimentosCartaoCreditoInput Input { get; set; } = new ConsultaMovimentosCartaoCreditoInput();
    }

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

    public class ConsultaNibMobileInput
    {
        public ConsultaNibInput Input { get; set; } = new ConsultaNibInput();
    }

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

    public class ConsultaNomeTitularContaDepositoMobileInput
    {
        public ConsultaNomeTitularContaDepositoInput Input { get; set; } = new ConsultaNomeTitularContaDepositoInput();
    }

    public class ConsultaNomeTitularContaDepositoInput
    {
        public string NrConta { get; set; }
    }

    public class ConsultaNomeTitularContaDepositoOutput : MethodOutput
    {
        public string customerName { get; set; }
    }

    public class ConsultarPosicaoIntegradaMobileInput
    {
        public ConsultarPosicaoIntegradaInput Input { get; set; } = new ConsultarPosicaoIntegradaInput();
    }

    public class ConsultarPosicaoIntegradaInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ConsultarPosicaoIntegradaOutput : MethodOutput
    {
        public decimal TotalDepositos { get; set; }
        public decimal TotalResponsabilidades { get; set; }
        public ConsultarPosicaoIntegradaContasDetalhe[] Contas { get; set; }
    }

    public class ConsultarPosicaoIntegradaContasDetalhe
    {
        public string CodigoClasse { get; set; }
        public string CodigoGrupo { get; set; }
        public decimal SaldoTotal { get; set; }
        public decimal Percentagem { get; set; }
    }

    public class ContasTitulosNrAdesaoMobileInput
    {
        public ContasTitulosNrAdesaoInput Input { get; set; } = new ContasTitulosNrAdesaoInput();
    }

    public class ContasTitulosNrAdesaoInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ContasTitulosNrAdesaoOutput : MethodOutput
    {
        public bool HasBolsa { get; set; }
        public decimal TotalBolsa { get; set; }
    }

    public class ListaProdutosMobileInput
    {
        public ListaProdutosInput Input { get; set; } = new ListaProdutosInput();
    }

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

    public class ConsultaPrecarioTransferenciaSepaMobileInput
    {
        public ConsultaPrecarioTransferenciaSepaInput Input { get; set; } = new ConsultaPrecarioTransferenciaSepaInput();
    }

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

    public class ConsultaSaldoMobileInput
    {
        public ConsultaSaldoInput Input { get; set; } = new ConsultaSaldoInput();
    }

    public class ConsultaSaldoInput
    {
        public string AccountNumber { get; set; }
    }

    public class SaldoOutput : MethodOutput
    {
        public decimal accountingBalance { get; set; }
        public decimal authorizedBalance { get; set; }
        public decimal availableBalance { get; set; }
        public string firstAccountOwnerName { get; set; }
        public decimal pendingChargeTotal { get; set; }
    }

    public class ConsultaTransferenciaSepaMobileInput
    {
        public ConsultaTransferenciaSepaInput Input { get; set; } = new ConsultaTransferenciaSepaInput();
    }

    public class ConsultaTransferenciaSepaInput
    {
        public string SubscriptionId { get; set; }
    }

    public class ConsultaDetalheContaCartaoCreditoMobileInput
    {
        public ConsultaDetalheContaCartaoCreditoInput Input { get; set; } = new ConsultaDetalheContaCartaoCreditoInput();
    }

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

    public class EndSessionMobileMobileInput
    {
        public EndSessionMobileInput Input { get; set; } = new EndSessionMobileInput();
    }

    public class EndSessionMobileInput
    {
        public string sessionId { get; set; }
    }

    public class GetDocumentPDFMobileInput
    {
        public GetDocumentPDFInput Input { get; set; } = new GetDocumentPDFInput();
    }

    public class GetDocumentPDFInput
    {
        public string SubscriptionId { get; set; }
    }

    public class GetMobileDeviceIdMobileInput
    {
        public GetMobileDeviceIdInput Input { get; set; } = new GetMobileDeviceIdInput();
    }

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

    public class GetTransactionDetailsMobileInput
    {
        public GetTransactionDetailsInput Input { get; set; } = new GetTransactionDetailsInput();
    }

    public class GetTransactionDetailsInput
    {
        public long LogEntryId { get; set; }
    }

    public class InserirRetirarCartaoListaNegraMobileInput : MethodInputWithCredentialsHeader
    {
        public InserirRetirarCartaoListaNegraInput Input { get; set; } = new InserirRetirarCartaoListaNegraInput();
    }

    public class InserirRetirarCartaoListaNegraInput
    {
        public string NrCartao { get; set; }
        public string AccaoPretendida { get; set; }
        public string NomeCartao { get; set; }
    }

    public class InserirRetirarCartaoListaNegraOutput : TransactionOutput
    {
    }

    public class PagamentoServicosOutput : TransactionOutput
    {
        public string Name { get; set; }
        public string ENTIDAD { get; set; }
        public string REFPAG { get; set; }
        public decimal TAMT { get; set; }
        public DateTime DataOperacao { get; set; }
        public string DESCENT { get; set; }
    }

    public class PagamentosSegSocialMobileInput : MethodInputWithCredentialsHeader
    {
        public PagamentosSegSocialInput Input { get; set; } = new PagamentosSegSocialInput();
    }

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
    }

    public class PrecarioDadosComissaoOutputComissoes
    {
        public string CodigoComissao { get; set; }
        public string CodigoComissaoCentral { get; set; }
        public string DescritivoComissao { get; set; }
        public string IVA { get; set; }
        public decimal ValorComissao { get; set; }
        public decimal ValorImposto { get; set; }
        public string Verba { get; set; }
    }

    public class PrecarioDadosComissaoCriarAdiantamentoMobileInput
    {
        public PrecarioDadosComissaoCriarAdiantamentoInput Input { get; set; } = new PrecarioDadosComissaoCriarAdiantamentoInput();
    }

    public class PrecarioDadosComissaoCriarAdiantamentoInput
    {
        public string NrContaCATesouraria { get; set; }
        public DateTime DataValor { get; set; }
        public decimal ValorFactura { get; set; }
    }

    public class PrecarioDadosComissaoCriarAdiantamentoOutput : MethodOutput
    {
        public PrecarioDadosComissaoCriarAdiantamentoOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoCriarAdiantamentoOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaMobileInput
    {
        public PrecarioDadosComissaoCriarAgendamentoTesourariaInput Input { get; set; } = new PrecarioDadosComissaoCriarAgendamentoTesourariaInput();
    }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaInput
    {
        public string NrContaCATesouraria { get; set; }
        public DateTime DataValor { get; set; }
        public decimal ValorFactura { get; set; }
    }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaOutput : MethodOutput
    {
        public PrecarioDadosComissaoCriarAgendamentoTesourariaOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoCriarAgendamentoTesourariaOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoCriarAntecipacaoMobileInput
    {
        public PrecarioDadosComissaoCriarAntecipacaoInput Input { get; set; } = new PrecarioDadosComissaoCriarAntecipacaoInput();
    }

    public class PrecarioDadosComissaoCriarAntecipacaoInput
    {
        public string NrConta { get; set; }
        public DateTime DataValor { get; set; }
        public decimal ValorFactura { get; set; }
    }

    public class PrecarioDadosComissaoCriarAntecipacaoOutput : MethodOutput
    {
        public PrecarioDadosComissaoCriarAntecipacaoOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoCriarAntecipacaoOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoPedidoLivroChequesMobileInput
    {
        public PrecarioDadosComissaoPedidoLivroChequesInput Input { get; set; } = new PrecarioDadosComissaoPedidoLivroChequesInput();
    }

    public class PrecarioDadosComissaoPedidoLivroChequesInput
    {
        public string ContaOrigem { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
        public string checkBookType { get; set; }
        public string ChequeAOrdem { get; set; }
        public string Correio { get; set; }
    }

    public class PrecarioDadosComissaoPedidoLivroChequesOutput : MethodOutput
    {
        public PrecarioDadosComissaoPedidoLivroChequesOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoPedidoLivroChequesOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMobileInput
    {
        public PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput Input { get; set; } = new PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput();
    }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOInput
    {
        public string ContaOrigem { get; set; }
        public string ContaDestino { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutput : MethodOutput
    {
        public PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoTransferenciaInterbancariaMobileInput
    {
        public PrecarioDadosComissaoTransferenciaInterbancariaInput Input { get; set; } = new PrecarioDadosComissaoTransferenciaInterbancariaInput();
    }

    public class PrecarioDadosComissaoTransferenciaInterbancariaInput
    {
        public string ContaOrigem { get; set; }
        public string ContaDestino { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaInterbancariaOutput : MethodOutput
    {
        public PrecarioDadosComissaoTransferenciaInterbancariaOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaInterbancariaOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class PrecarioDadosComissaoTransferenciaPermanenteMobileInput
    {
        public PrecarioDadosComissaoTransferenciaPermanenteInput Input { get; set; } = new PrecarioDadosComissaoTransferenciaPermanenteInput();
    }

    public class PrecarioDadosComissaoTransferenciaPermanenteInput
    {
        public string ContaOrigem { get; set; }
        public string ContaDestino { get; set; }
        public DateTime DataValor { get; set; }
        public decimal Montante { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaPermanenteOutput : MethodOutput
    {
        public PrecarioDadosComissaoTransferenciaPermanenteOutputComissoes[] Comissoes { get; set; }
    }

    public class PrecarioDadosComissaoTransferenciaPermanenteOutputComissoes : PrecarioDadosComissaoOutputComissoes
    {
    }

    public class ReferenciaDUCMobileInput
    {
        public ReferenciaDUCInput Input { get; set; } = new ReferenciaDUCInput();
    }

    public class ReferenciaDUCInput
    {
        public string DUC { get; set; }
        public string NrConta { get; set; }
    }

    public class ReferenciaDUCOutput : MethodOutput
    {
        public string TipoRecolha { get; set; }
        public DateTime DataLimite { get; set; }
        public string DescImposto { get; set; }
        public decimal Montante { get; set; }
        public string TipoDUC { get; set; }
        public string TipoImposto { get; set; }
    }

    public class RegisterMobileMobileInput
    {
        public RegisterMobileInput Input { get; set; } = new RegisterMobileInput();
    }

    public class RegisterMobileInput
    {
        public string SubscriptionId { get; set; }
        public string DeviceId { get; set; }
    }

    public class StartSessionMobileMobileInput
    {
        public StartSessionMobileInput Input { get; set; } = new StartSessionMobileInput();
    }

    public class StartSessionMobileInput
    {
        public string SubscriptionId { get; set; }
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
        public Guid FrontendGuid { get; set; }
        public int NrOfTransactions { get; set; }
        public string[] Tags { get; set; }
        public string ListenAccessEndpoint { get; set; }
        public bool MustSignContract { get; set; }
    }

    public class TransferenciaCtaCartaoCtaDOMobileInput : MethodInputWithCredentialsHeader
    {
        public TransferenciaCtaCartaoCtaDOInput Input { get; set; } = new TransferenciaCtaCartaoCtaDOInput();
    }

    public class TransferenciaCtaCartaoCtaDOInput
    {
        public string ContaCartao { get; set; }
        public decimal Montante { get; set; }
    }

    public class TransferenciaCtaCartaoCtaDOOutput : TransactionOutput
    {
    }

    public class TransferenciaDividaCtaCartaoCtaPermanenteMobileInput : MethodInputWithCredentialsHeader
    {
        public TransferenciaDividaCtaCartaoCtaPermanenteInput Input { get; set; } = new TransferenciaDividaCtaCartaoCtaPermanenteInput();
    }

    public class TransferenciaDividaCtaCartaoCtaPermanenteInput
    {
        public string ContaCartao { get; set; }
        public decimal Montante { get; set; }
        public string ContaPermanente { get; set; }
    }

    public class TransferenciaDividaCtaCartaoCtaPermanenteOutput : TransactionOutput
    {
    }

    public class TransferenciaInterbancariaMobileInput : MethodInputWithCredentialsHeader
    {
        public TransferenciaInterbancariaInput Input { get; set; } = new TransferenciaInterbancariaInput();
    }

    public class TransferenciaInterbancariaInput
    {
        public string accountNumber { get; set; }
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

    public class TransferenciaInterbancariaOutput : TransactionOutput
    {
    }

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

    public class TransferenciaSepaMobileInput : MethodInputWithCredentialsHeader
    {
        public TransferenciaSepaInput Input { get; set; } = new TransferenciaSepaInput();
    }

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
        public string HasStrongAuthentication { get; set; }
        public string IBANContaBeneficiario { get; set; }
        public string InformacaoComplementar { get; set; }
        public double Montante { get; set; }
        public double MontanteComissao { get; set; }
        public string NomeBenificiario { get; set; }
        public TransferenciaInterbancariaInputNotificacaoDetalhe Notificacao { get; set; } = new TransferenciaInterbancariaInputNotificacaoDetalhe();
    }

    public class UpdateSubscriptionPermissionMobileInput
    {
        public UpdateSubscriptionPermissionInput Input { get; set; } = new UpdateSubscriptionPermissionInput();
    }

    public class UpdateSubscriptionPermissionInput
    {
        public string NrAdesaoTorvaBex { get; set; }
        public int PermissionId { get; set; }
        public bool Activated { get; set; }
    }

    public class UpdateSubscriptionPinMobileInput : MethodInputWithCredentialsHeader
    {
        public UpdateSubscriptionPinInput Input { get; set; } = new UpdateSubscriptionPinInput();
    }

    public class UpdateSubscriptionPinInput
    {
        public string NrAdesaoTorvaBex { get; set; }
        public string NewMobilePin { get; set; }
        public string NewMobilePinConfirmation { get; set; }
    }

    public class PagamentoCtaCartaoV2MobileInput : MethodInputWithCredentialsHeader
    {
        public PagamentoCtaCartaoV2Input Input { get; set; } = new PagamentoCtaCartaoV2Input();
    }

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
    }

    public class GetExistingPdfMobileInput
    {
        public GetExistingPdfInput Input { get; set; } = new GetExistingPdfInput();
    }

    public class GetExistingPdfInput
    {
        public long ReportInstanceId { get; set; }
    }

    public class GetExistingPdfOutput : MethodOutput
    {
        public byte[] Pdf { get; set; }
    }
}
