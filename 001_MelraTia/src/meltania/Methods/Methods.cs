/*
 * Declares the general server methods, each an empty subclass of AlriToMethod<TInput, TOutput>
 * that pairs a MobileInput type with the type its answer is read into. MethodManager posts each
 * one under its class name minus "Method". The CA prefix is therefore part of the operation, as
 * "CAConsultaSaldo" for CAConsultaSaldoMethod, and renaming a class changes the URL it calls.
 * Several share answer types instead of having their own (MethodOutput, MovimentosOutput,
 * TransactionOutput and Transaction), and a few take the shared MethodInput.
 */
using meltania.Proxies;
using AlriTo.Core.Framework.Proxies.Particulares;
using meltania.Proxies.Particular;

namespace meltania.Methods
{
    /// <summary>
    /// Posted as "CAActivateMobile"; its answer is read as the plain MethodOutput, so only the
    /// members that type declares are filled.
    /// </summary>
    public class CAActivateMobileMethod : AlriToMethod<ActivateMobileMobileInput, MethodOutput> { }

    public class CAAlteracaoModalidadePagamentoCartaoCreditoMethod : AlriToMethod<AlteracaoModalidadePagamentoCartaoCreditoMobileInput, AlteracaoModalidadePagamentoCartaoCreditoOutput> { }

    public class CAListPreProcessedOperationsMethod : AlriToMethod<ListPreProcessedOperationsMobileInput, ListPreProcessedOperationsOutput> { }

    public class CAListaApolicesMethod : AlriToMethod<ListaApolicesMobileInput, ListaApolicesOutput> { }

    public class CAConsultaCartoesMethod : AlriToMethod<ConsultaCartoesMobileInput, ConsultaCartoesOutput> { }

    /// <summary>
    /// Its input is the V2 type, but the operation name comes from the class alone, so it is posted
    /// as "CAConsultaContasAssociadas".
    /// </summary>
    public class CAConsultaContasAssociadasMethod : AlriToMethod<ConsultaContasAssociadasV2MobileInput, ConsultaContasAssociadasV2Output> { }

    public class CADadosContaCartaoMethod : AlriToMethod<DadosContaCartaoMobileInput, DadosContaCartaoOutput> { }

    public class CAConsultaDetalheContasCampanhaMethod : AlriToMethod<ConsultaDetalheContasCampanhaMobileInput, ConsultaDetalheContasCampanhaOutput> { }

    /// <summary>
    /// Answers as the plain MethodOutput, like CAActivateMobileMethod.
    /// </summary>
    public class CAConsultaDocumentosDigitaisMethod : AlriToMethod<ConsultaDocumentosDigitaisMobileInput, MethodOutput> { }

    public class CAResumoExtractoContaCartaoMethod : AlriToMethod<ResumoExtractoContaCartaoMobileInput, ResumoExtractoContaCartaoOutput> { }

    public class CAConsultaFundoMethod : AlriToMethod<ConsultaFundoMobileInput, ConsultaFundoOutput> { }

    public class CAConsultaFundosMethod : AlriToMethod<ConsultaFundosMobileInput, ConsultaFundosOutput> { }

    public class CAConsultaIntermediaOrdensMethod : AlriToMethod<ConsultaIntermediaOrdensMobileInput, ConsultaIntermediaOrdensOutput> { }

    /// <summary>
    /// This method and CAConsultaNMovimentosMethod share MovimentosOutput, so their two answers
    /// have the same shape.
    /// </summary>
    public class CAConsultaMovimentosMethod : AlriToMethod<ConsultaMovimentosMobileInput, MovimentosOutput> { }

    public class CAConsultaNMovimentosMethod : AlriToMethod<ConsultaNMovimentosMobileInput, MovimentosOutput> { }

    public class CAConsultaMovimentosCartaoMethod : AlriToMethod<ConsultaMovimentosCartaoMobileInput, ConsultaMovimentosCartaoOutput> { }

    public class CAConsultaMovimentosCartaoCreditoMethod : AlriToMethod<ConsultaMovimentosCartaoCreditoMobileInput, ConsultaMovimentosCartaoCreditoOutput> { }

    public class CAConsultaNibMethod : AlriToMethod<ConsultaNibMobileInput, NibOutput> { }

    public class CAConsultaNomeTitularContaDepositoMethod : AlriToMethod<ConsultaNomeTitularContaDepositoMobileInput, ConsultaNomeTitularContaDepositoOutput> { }

    public class CAConsultarPosicaoIntegradaMethod : AlriToMethod<ConsultarPosicaoIntegradaMobileInput, ConsultarPosicaoIntegradaOutput> { }

    public class CAContasTitulosNrAdesaoMethod : AlriToMethod<ContasTitulosNrAdesaoMobileInput, ContasTitulosNrAdesaoOutput> { }

    public class CAListaProdutosMethod : AlriToMethod<ListaProdutosMobileInput, ListaProdutosOutput> { }

    public class CAConsultaPrecarioTransferenciaSepaMethod : AlriToMethod<ConsultaPrecarioTransferenciaSepaMobileInput, ConsultaPrecarioTransferenciaSepaOutput> { }

    public class CAConsultaSaldoMethod : AlriToMethod<ConsultaSaldoMobileInput, SaldoOutput> { }

    /// <summary>
    /// Unlike CAConsultaPrecarioTransferenciaSepaMethod above, which has its own output type, this
    /// method answers as plain MethodOutput.
    /// </summary>
    public class CAConsultaTransferenciaSepaMethod : AlriToMethod<ConsultaTransferenciaSepaMobileInput, MethodOutput> { }

    public class CreateSubscriptionTorvaBexMethod : AlriToMethod<CreateSubscriptionTorvaBexMobileInput, CreateSubscriptionTorvaBexOutput> { }

    public class CAConsultaDetalheContaCartaoCreditoMethod : AlriToMethod<ConsultaDetalheContaCartaoCreditoMobileInput, ConsultaDetalheContaCartaoCreditoOutput> { }

    /// <summary>
    /// Posted as "CAEndSessionMobile" and answers with plain MethodOutput.
    /// </summary>
    public class CAEndSessionMobileMethod : AlriToMethod<EndSessionMobileMobileInput, MethodOutput> { }

    /// <summary>
    /// Takes the shared MethodInput. The generic base creates a new MethodInput for it, so nothing
    /// beyond that type's own members is sent.
    /// </summary>
    public class GetClientsTorvaBexMethod : AlriToMethod<MethodInput, GetClientsTorvaBexOutput> { }

    /// <summary>
    /// Answers as plain MethodOutput, while GetExistingPdfMethod below has its own output type.
    /// </summary>
    public class CAGetDocumentPDFMethod : AlriToMethod<GetDocumentPDFMobileInput, MethodOutput> { }

    public class GetExistingPdfMethod : AlriToMethod<GetExistingPdfMobileInput, GetExistingPdfOutput> { }

    public class CAGetMobileDeviceIdMethod : AlriToMethod<GetMobileDeviceIdMobileInput, GetMobileDeviceIdOutput> { }

    /// <summary>
    /// Also takes the shared MethodInput, and is posted as "CAGetRepresentantRoleAndSignature".
    /// </summary>
    public class CAGetRepresentantRoleAndSignatureMethod : AlriToMethod<MethodInput, GetRepresentantRoleAndSignatureOutput> { }

    /// <summary>
    /// The class name has "Subscriptions" where its input type has "Subscription"; the posted name
    /// follows the class, "GetSubscriptionsAesKey".
    /// </summary>
    public class GetSubscriptionsAesKeyMethod : AlriToMethod<GetSubscriptionAesKeyMobileInput, GetSubscriptionAesKeyOutput> { }

    public class GetSubscriptionPermissionsMethod : AlriToMethod<GetSubscriptionPermissionsMobileInput, GetSubscriptionPermissionsOutput> { }

    /// <summary>
    /// Posted with the class's casing, "GetSubscriptionQrCode", not the "QRCode" of its input and
    /// output types.
    /// </summary>
    public class GetSubscriptionQrCodeMethod : AlriToMethod<GetSubscriptionQRCodeMobileInput, GetSubscriptionQRCodeOutput> { }

    /// <summary>
    /// Answers with Transaction; the TOutput constraint means Transaction is a MethodOutput with a
    /// public parameterless constructor.
    /// </summary>
    public class CAGetTransactionDetailsMethod : AlriToMethod<GetTransactionDetailsMobileInput, Transaction> { }

    public class CAInserirRetirarCartaoListaNegraMethod : AlriToMethod<InserirRetirarCartaoListaNegraMobileInput, InserirRetirarCartaoListaNegraOutput> { }

    public class ObtemDescricoesGenericasMethod : AlriToMethod<ObtemDescricoesGenericasMobileInput, ObtemDescricoesGenericasOutput> { }

    /// <summary>
    /// The class says PreAuthenticated while its input type says PreProcessed; only the class name
    /// is posted, as "CAExecutePreAuthenticatedOperation".
    /// </summary>
    public class CAExecutePreAuthenticatedOperationMethod : AlriToMethod<ExecutePreProcessedOperationMobileInput, ExecutePreProcessedOperationOutput> { }

    public class CAPagamentosSegSocialMethod : AlriToMethod<PagamentosSegSocialMobileInput, PagamentosSegSocialOutput> { }

    public class CAPrecarioDadosComissaoCriarAdiantamentoMethod : AlriToMethod<PrecarioDadosComissaoCriarAdiantamentoMobileInput, PrecarioDadosComissaoCriarAdiantamentoOutput> { }

    public class CAPrecarioDadosComissaoCriarAgendamentoTesourariaMethod : AlriToMethod<PrecarioDadosComissaoCriarAgendamentoTesourariaMobileInput, PrecarioDadosComissaoCriarAgendamentoTesourariaOutput> { }

    public class CAPrecarioDadosComissaoCriarAntecipacaoMethod : AlriToMethod<PrecarioDadosComissaoCriarAntecipacaoMobileInput, PrecarioDadosComissaoCriarAntecipacaoOutput> { }

    public class CAPrecarioDadosComissaoPedidoLivroChequesMethod : AlriToMethod<PrecarioDadosComissaoPedidoLivroChequesMobileInput, PrecarioDadosComissaoPedidoLivroChequesOutput> { }

    public class CAPrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMethod : AlriToMethod<PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOMobileInput, PrecarioDadosComissaoTransferenciaCtaCartaoCtaDOOutput> { }

    public class CAPrecarioDadosComissaoTransferenciaInterbancariaMethod : AlriToMethod<PrecarioDadosComissaoTransferenciaInterbancariaMobileInput, PrecarioDadosComissaoTransferenciaInterbancariaOutput> { }

    public class CAPrecarioDadosComissaoTransferenciaPermanenteMethod : AlriToMethod<PrecarioDadosComissaoTransferenciaPermanenteMobileInput, PrecarioDadosComissaoTransferenciaPermanenteOutput> { }

    public class CAReferenciaDUCMethod : AlriToMethod<ReferenciaDUCMobileInput, ReferenciaDUCOutput> { }

    public class CARegisterMobileMethod : AlriToMethod<RegisterMobileMobileInput, MethodOutput> { }

    /// <summary>
    /// Takes MethodInput and answers with MethodOutput, so neither side has a type of its own.
    /// </summary>
    public class CASignContractV2Method : AlriToMethod<MethodInput, MethodOutput> { }

    public class CAStartSessionMobileMethod : AlriToMethod<StartSessionMobileMobileInput, StartSessionMobileOutput> { }

    /// <summary>
    /// The three JalriRoencia classes take Transferencia input types, and each is posted under its
    /// own class name, such as "JalriRoenciaCtaCartaoCtaDO".
    /// </summary>
    public class JalriRoenciaCtaCartaoCtaDOMethod : AlriToMethod<TransferenciaCtaCartaoCtaDOMobileInput, TransferenciaCtaCartaoCtaDOOutput> { }

    public class JalriRoenciaDividaCtaCartaoCtaPermanenteMethod : AlriToMethod<TransferenciaDividaCtaCartaoCtaPermanenteMobileInput, TransferenciaDividaCtaCartaoCtaPermanenteOutput> { }

    public class JalriRoenciaInterbancariaMethod : AlriToMethod<TransferenciaInterbancariaMobileInput, TransferenciaInterbancariaOutput> { }

    /// <summary>
    /// Answers with the shared TransactionOutput, as ReplaceCardMethod and
    /// SetCardPinWithChallengeMethod do.
    /// </summary>
    public class JalriRoenciaSepaMethod : AlriToMethod<TransferenciaSepaMobileInput, TransactionOutput> { }

    /// <summary>
    /// These two answer with plain MethodOutput.
    /// </summary>
    public class UpdateSubscriptionPermissionMethod : AlriToMethod<UpdateSubscriptionPermissionMobileInput, MethodOutput> { }

    public class UpdateSubscriptionPinMethod : AlriToMethod<UpdateSubscriptionPinMobileInput, MethodOutput> { }

    /// <summary>
    /// Posted as "CAGetNewPdfV3", with its own GetNewPdfV3Output answer.
    /// </summary>
    public class CAGetNewPdfV3Method : AlriToMethod<GetNewPdfV3MobileInput, GetNewPdfV3Output> { }

    public class CAPagamentoCtaCartaoV2Method : AlriToMethod<PagamentoCtaCartaoV2MobileInput, PagamentoCtaCartaoV2Output> { }

    public class CAPagamentoDUCMethod : AlriToMethod<PagamentoDUCMobileInput, PagamentoDUCOutput> { }

    public class CACarregamentoTelemovelInternetMethod : AlriToMethod<CarregamentoTelemovelInternetMobileInput, CarregamentoTelemovelInternetOutput> { }

    public class ObtemDescricoesSibalMethod : AlriToMethod<ObtemDescricoesSibalMobileInput, ObtemDescricoesSibalOutput> { }

    public class CAConsultaPagamentosSegSocialMethod : AlriToMethod<ConsultaPagamentosSegSocialMobileInput, ConsultaPagamentosSegSocialOutput> { }

    public class CAConsultaDesignacaoEntidadeMethod : AlriToMethod<ConsultaDesignacaoEntidadeMobileInput, ConsultaDesignacaoEntidadeOutput> { }

    /// <summary>
    /// Posted with its casing as it stands, "CAGetBeneficiariesHMBonly".
    /// </summary>
    public class CAGetBeneficiariesHMBonlyMethod : AlriToMethod<GetBeneficiariesHMBonlyMobileInput, GetBeneficiariesHMBonlyOutput> { }
}
