/*
 * Three services, each built on BaseService, fill a request object for a back-end method, run it
 * through base.CallMethod and turn its output into the app's own data types. ListaApolices maps
 * every returned policy into an InsuranceData list, or returns null when there are none.
 * ListPreProcessedOperations asks for approved pre-processed operations and keeps only those
 * matching the requested template. It deserializes each stored transaction body into a type chosen
 * by its template, sorts the result by Description, and throws DataUnavailableException when
 * nothing is left. CAConsultaTransferenciaNacional copies a national transfer request section by
 * section, stores the response on a shared object, and publishes the commission and stamp tax on
 * EvreTor.Instance.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using meltania.Methods;
using AlriTo.Core.Data;
using AlriTo.Core.Exceptions;
using AlriTo.Core.Framework.Methods.Particulares;
using AlriTo.Core.Framework.Proxies.Particulares;
using AlriTo.Core.Services;
using AlriTo.Core.Utils;
using MelraTia.App;
using MelraTia.Core.Input;
using MelraTia.Core.Language;
using MelraTia.Core.Output;
using meltania.Utils;
using meltania.Methods;
using AlriTo.Core;
using DorroVan;
using Newtonsoft.Json;
using System.Collections.Generic;
using meltania.Proxies;

namespace MelraTia.Core.Services
{
    /// <summary>
    /// Fetches the insurance policies for a NIF and returns them as InsuranceData, with one
    /// SegurosOperationDetailData per policy in the order the back end sent them.
    /// </summary>
    public class ListaApolices : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            // The request lives on method.Input, so it has to be filled before CallMethod sends
            // it.
            var method = new CAListaApolicesMethod();
            var input = (ListaApolicesMobileInput)method.Input;

            // When Input1 is not a ListaApolicesData, the NIF keeps the request's default value
            // and the call still goes ahead.
            var data = Input1 as ListaApolicesData;
            if (data != null)
            {
                input.Input.NIF = data.NIF;
            }

            await base.CallMethod(method);

            var Data = method.Output as ListaApolicesOutput;
            InsuranceData retvalue = new InsuranceData();
            retvalue.Seguros = new List<SegurosOperationDetailData>();

            // No policies yields null rather than an empty InsuranceData, so callers must check
            // for null. The Seguros list created just above is discarded in that case.
            if (Data.ListaApolices == null || Data.ListaApolices.Length == 0) return null;

            foreach (ListaApolicesDTO apolice in Data.ListaApolices)
            {
                // Each DTO field is copied one to one. No value is converted, trimmed or defaulted
                // here.
                SegurosOperationDetailData detail = new SegurosOperationDetailData()
                {
                    NumeroFiscal = apolice.numeroFiscal,
                    Apolice = apolice.apolice,
                    DataInicio = apolice.dataInicio,
                    DataRenovacao = apolice.dataRenovacao,
                    Produto = apolice.produto,
                    Periodicidade = apolice.periodicidade,
                    DataInformacao = apolice.dataInformacao,
                    PremioTotal = apolice.premioTotal,
                    Capital = apolice.capital,
                    Plano = apolice.plano,
                    Matricula = apolice.matricula,
                    Credor = apolice.credor,
                    Ccam = apolice.ccam,
                    Agencia = apolice.agencia,
                    ProdutoDescricao = apolice.produtoDescricao,
                    PeriodicidadeDescricao = apolice.periodicidadeDescricao,
                    ObjectoSeguro = apolice.objectoSeguro,
                    CredorDescricao = apolice.credorDescricao,
                    CcamDescricao = apolice.ccamDescricao,
                    AgenciaDescricao = apolice.agenciaDescricao,
                    MetodoPagamentoDescricao = apolice.metodoPagamentoDescricao
                };
                retvalue.Seguros.Add(detail);
            }
            return retvalue;
        }
    }

    /// <summary>
    /// Lists the approved pre-processed operations of one template, filtered by the channel flags
    /// in PreProcessedInput, and returns them sorted by Description.
    /// </summary>
    public class ListPreProcessedOperations : BaseService
    {
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAListPreProcessedOperationsMethod();
            var input = (ListPreProcessedOperationsMobileInput)method.Input;

            // Each channel flag is written to the request only when the nullable input flag has a
            // value. Otherwise the request keeps its own default for that flag.
            if (((PreProcessedInput)Input1).HasHomeBanking.HasValue)
                input.Input.HasHomeBanking = ((PreProcessedInput)Input1).HasHomeBanking.Value;

            if (((PreProcessedInput)Input1).HasMobile.HasValue)
                input.Input.HasMobile = true;

            if (((PreProcessedInput)Input1).HasPhoneBanking.HasValue)
                input.Input.HasPhoneBanking = ((PreProcessedInput)Input1).HasPhoneBanking.Value;

            if (((PreProcessedInput)Input1).HasSmsBanking.HasValue)
                input.Input.HasSmsBanking = ((PreProcessedInput)Input1).HasSmsBanking.Value;

            if (((PreProcessedInput)Input1).IsTemplate.HasValue)
                input.Input.IsTemplate = ((PreProcessedInput)Input1).IsTemplate.Value;

            // The state filter is fixed to Approved whatever the caller sends. TemplateId is
            // passed through unchanged and is also used below to filter the returned items.
            input.Input.StateId = PreProcessedOperationState.Approved;
            input.Input.TemplateId = ((PreProcessedInput)Input1).TemplateId;

            await base.CallMethod(method);

            var output = method.Output as ListPreProcessedOperationsOutput;

            // A missing or empty list throws DataUnavailableException with the localized text
            // under Ecra_Message_SemOperacoesFrequentes. The same exception is thrown when
            // filtering leaves nothing.
            if (output.List == null || output.List.Length == 0)
            {
                throw new DataUnavailableException(EvreTor.Instance.LanguageService["Ecra_Message_SemOperacoesFrequentes", String.Empty, TextResource.MESSAGE]);
            }

            var retValue = new PreProcessedOperationsData();
            retValue.List = new List<PreProcessedOperationsDataItem>();

            foreach (ListPreProcessedOperationsOutputItem item in output.List)
            {
                // Data is deserialized for every item before the template and date filter runs. A
                // body that fails to deserialize therefore throws even for an item that would have
                // been dropped. A null FriendlyName becomes an empty string.
                var preItem = new PreProcessedOperationsDataItem()
                {
                    CompanySubscriptionId = item.CompanySubscriptionId,
                    CreationDate = item.CreationDate,
                    DefaultAmount = item.DefaultAmount,
                    EndDate = item.EndDate,
                    ExecutionCount = item.ExecutionCount,
                    FriendlyName = item.FriendlyName ?? String.Empty,
                    HasAcceptedConditions = item.HasAcceptedConditions,
                    HasHomeBanking = item.HasHomeBanking,
                    HasMobile = item.HasMobile,
                    HasPhoneBanking = item.HasPhoneBanking,
                    HasSmsBanking = item.HasSmsBanking,
                    IsTemplate = item.IsTemplate,
                    LastExecutionDate = item.LastExecutionDate,
                    MaxAmount = item.MaxAmount,
                    MinAmount = item.MinAmount,
                    PreProcessedOperationId = item.PreProcessedOperationId,
                    ReferenceNumber = item.ReferenceNumber,
                    StateId = item.StateId,
                    SubscriptionId = item.SubscriptionId,
                    TemplateId = item.TemplateId,
                    TransactionBody = item.TransactionBody,
                    UseDefaultAmount = item.UseDefaultAmount,
                    Data = GetTransactionData(item.TemplateId, item.TransactionBody),
                };



                // An item is kept only when its TemplateId equals the requested one. A template is
                // kept whatever its EndDate. A non-template is kept only while its EndDate is
                // later than DateTime.Now, in local time. Example: at 12:00, a non-template ending
                // at 11:00 the same day is dropped, while one ending at 13:00 is kept.
                if (item.TemplateId.Equals(((PreProcessedInput)Input1).TemplateId))
                {
                    if(item.IsTemplate)
                    {
                        retValue.List.Add(preItem);
                    }
                    else if (!item.IsTemplate && item.EndDate > DateTime.Now)
                    {
                         retValue.List.Add(preItem);
                    }
                }
            }

            // OrderBy is stable, so items with equal Description keep the order the back end
            // returned them in.
            if (retValue.List.Count > 0)
            {
                retValue.List = retValue.List.OrderBy(x => x.Description).ToList();
                
                return retValue;
            }

            // Reached when the back end returned items but none of them passed the template and
            // date filter.
            throw new DataUnavailableException(EvreTor.Instance.LanguageService["Ecra_Message_SemOperacoesFrequentes", String.Empty, TextResource.MESSAGE]);

        }

        /// <summary>
        /// Turns a stored JSON transaction body into the input class that GetObjectType picks for
        /// its template, reading dates with DateTimeCsharpConverter. The cast requires the
        /// deserialized object to be a TransactionDetailData.
        /// </summary>
        public TransactionDetailData GetTransactionData(PreProcessedOperationType templateId, string json)
        {
            Type objectType = GetObjectType(templateId);

            return (TransactionDetailData)Newtonsoft.Json.JsonConvert.DeserializeObject(json, objectType, new DateTimeCsharpConverter());
        }

        /// <summary>
        /// Maps a template to the class its JSON body is stored as. The 25 values listed first
        /// share CarregamentoTelemovelInternetInput, four others each have their own class, and any
        /// other value gives null.
        /// </summary>
        public Type GetObjectType(PreProcessedOperationType templateId)
        {
            switch (templateId)
            {
                case PreProcessedOperationType.TransferenciaServicoCarregamentoTelemovel:
                case PreProcessedOperationType.TransferenciaServicoCarregamentoInternet:
                case PreProcessedOperationType.TransferenciaPrimepay:
                case PreProcessedOperationType.TransferenciaGMN:
                case PreProcessedOperationType.TransferenciaPrimegames:
                case PreProcessedOperationType.TransferenciaBandaLarga:
                case PreProcessedOperationType.TransferenciaOniNet:
                case PreProcessedOperationType.TransferenciaOniPay:
                case PreProcessedOperationType.TransferenciaInternetTV:
                case PreProcessedOperationType.TransferenciaWapnet:
                case PreProcessedOperationType.TransferenciaGMNClub:
                case PreProcessedOperationType.TransferenciaPop:
                case PreProcessedOperationType.TransferenciaVodafoneNet:
                case PreProcessedOperationType.TransferenciaVodafonePremium:
                case PreProcessedOperationType.TransferenciaServicoCarregamentoTelemovelPinless:
                case PreProcessedOperationType.TransferenciaServicoCarregamentoInternetPinless:
                case PreProcessedOperationType.TransferenciaEusou:
                case PreProcessedOperationType.TransferenciaServicoCarregamentoQuadrasPinless:
                case PreProcessedOperationType.TransferenciaRecargaOni:
                case PreProcessedOperationType.TransferenciaRecargaOniNet:
                case PreProcessedOperationType.TransferenciaRecargaOniPrime:
                case PreProcessedOperationType.TransferenciaGaziCel:
                case PreProcessedOperationType.TransferenciaTelemvelGaziCel:
                case PreProcessedOperationType.TransferenciaRecargaVodafone:
                case PreProcessedOperationType.TransferenciaRecargaTMN:
                    return typeof(CarregamentoTelemovelInternetInput);
                case PreProcessedOperationType.TransferenciaInterbancaria:
                    return typeof(TransferenciaInterbancariaInput);
                case PreProcessedOperationType.TransferenciaNacional:
                    return typeof(TransferenciaNacionalInput);
                case PreProcessedOperationType.PagamentoServicos:
                    return typeof(PagamentoServicosInput);
                case PreProcessedOperationType.TransferênciaInternacional_SEPA:
                    return typeof(TransferenciaSepaInput);
                // Templates not listed above fall through to here, so GetTransactionData passes
                // null as the target type to the deserializer.
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Service CAConsultaTransferenciaNacional Class
    /// </summary>
    public class CAConsultaTransferenciaNacional: BaseService
    {
        /// <summary>
        /// Sends a national transfer consultation and returns the commission and stamp tax as a
        /// ComissoesData. The result holds one entry when output is present and no entries when it
        /// is missing.
        /// </summary>
        public override async Task<OutputData> _Invoke()
        {
            var method = new CAConsultaTransferenciaNacionalMethod();
            // For method ID 128, the shared IsLimitTransferDay flag is raised before the call. It
            // is lowered only after a response that carries BackEnd data. If CallMethod throws, or
            // the output lacks BackEnd, the flag stays true for any code that reads it later.
            if(method.MethodID==128)
            {
                EvreTor.Instance.IsLimitTransferDay = true;
            }

            var input = method.Input as ConsultaTransferenciaNacionalMobileInput;

            var inputData = (Input1 as ConsultaTransferenciaNacionalData);
            // All five request sections are created fresh. Each of inputData's five matching
            // sections must be non-null for the copying below.
            input.Input.dadosBeneficiario=new ConsultaTransferenciaNacionalInputDadosBeneficiario();
            input.Input.dadosGerais=new ConsultaTransferenciaNacionalInputDadosGerais();
            input.Input.dadosOperacao=new ConsultaTransferenciaNacionalInputDadosOperacao();
            input.Input.dadosOrdenante=new ConsultaTransferenciaNacionalInputDadosOrdenante();
            input.Input.dadosBancoBeneficiario = new ConsultaTransferenciaNacionalInputDadosBancoBeneficiario();

            //Dados del beneficiario
            input.Input.dadosBeneficiario.IBANContaBeneficiario = inputData.dadosBeneficiario.IBANContaBeneficiario;
            input.Input.dadosBeneficiario.TipoContaBeneficiario = inputData.dadosBeneficiario.TipoContaBeneficiario;
            input.Input.dadosBeneficiario.NomeBenificiario = inputData.dadosBeneficiario.NomeBenificiario;
            input.Input.dadosBeneficiario.MoradaBeneficiario = inputData.dadosBeneficiario.MoradaBeneficiario;
            input.Input.dadosBeneficiario.LocalidadeBeneficiario = inputData.dadosBeneficiario.LocalidadeBeneficiario;
            input.Input.dadosBeneficiario.PaisBeneficiario = inputData.dadosBeneficiario.PaisBeneficiario;
            

            //Dados Gerais
            input.Input.dadosGerais.CodigoOrigem = inputData.dadosGerais.CodigoOrigem;
            

            //Dados operacao
            input.Input.dadosOperacao.CodigoDespesas = inputData.dadosOperacao.CodigoDespesas;
            input.Input.dadosOperacao.CodigoMoedaOperacao = inputData.dadosOperacao.CodigoMoedaOperacao;
            input.Input.dadosOperacao.CodigoOperacao = inputData.dadosOperacao.CodigoOperacao;
            input.Input.dadosOperacao.InformacaoComplementar = inputData.dadosOperacao.InformacaoComplementar;
            input.Input.dadosOperacao.Montante = inputData.dadosOperacao.Montante;
            input.Input.dadosOperacao.DataDispinibilizacaoBeneficiario = inputData.dadosOperacao.DataDispinibilizacaoBeneficiario;
            input.Input.dadosOperacao.Urgente = inputData.dadosOperacao.Urgente;

            // Dados do ordenante
            input.Input.dadosOrdenante.CodigoMoedaContaOrdenante = inputData.dadosOrdenante.CodigoMoedaContaOrdenante;
            input.Input.dadosOrdenante.CodigoTransaccao = inputData.dadosOrdenante.CodigoTransaccao;
            input.Input.dadosOrdenante.TipoNotificacao = inputData.dadosOrdenante.TipoNotificacao;
            input.Input.dadosOrdenante.ContactoNotificacao = inputData.dadosOrdenante.ContactoNotificacao;
            input.Input.dadosOrdenante.ContaOrdenante = inputData.dadosOrdenante.ContaOrdenante;
            input.Input.dadosOrdenante.NomeOrdenante = inputData.dadosOrdenante.NomeOrdenante;
            input.Input.dadosOrdenante.SubscriptionId = inputData.dadosOrdenante.SubscriptionId;
            input.Input.dadosOrdenante.TipoOrdenante = inputData.dadosOrdenante.TipoOrdenante;

            //Dados Banco Beneficiario
            input.Input.dadosBancoBeneficiario.BICBancoBeneficiario = inputData.dadosBancoBeneficiario.BICBancoBeneficiario;
            input.Input.dadosBancoBeneficiario.NomeBancoBeneficiario = inputData.dadosBancoBeneficiario.NomeBancoBeneficiario;
            input.Input.dadosBancoBeneficiario.BalcaoBancoBeneficiario = inputData.dadosBancoBeneficiario.BalcaoBancoBeneficiario;
            input.Input.dadosBancoBeneficiario.EnderecoBancoBeneficiario = inputData.dadosBancoBeneficiario.EnderecoBancoBeneficiario;
            input.Input.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario = inputData.dadosBancoBeneficiario.CodigoPaisBancoBeneficiario;

            // The top-level SubscriptionId repeats the ordering party's value, so both places in
            // the request carry the same id.
            input.Input.SubscriptionId = inputData.dadosOrdenante.SubscriptionId;
            

            await base.CallMethod(method);
            var Data  = method.Output as ConsultaTransferenciaNacionalOutput;
            // The response is stored on the shared TransferenciaNacionalPdfData.Current even when
            // it is null, replacing any earlier response. Code that reads it afterwards sees this
            // call's result.
            TransferenciaNacionalPdfData.Current.ConsultaTransferenciaNacionalOutput = Data;
            // The flag is cleared only when the output is present and carries BackEnd data.
            if(method.MethodID==128 && Data != null && Data.BackEnd != null)
            {
                EvreTor.Instance.IsLimitTransferDay = false;
            }

            // The shared commissions are cleared first and then set to the new result. The same
            // object is both stored on EvreTor.Instance and returned.
            EvreTor.Instance.CurrentComissoesData = null;
            ComissoesData retvalue = new ComissoesData();
            retvalue.Comissoes = new List<ComissaoData>();
            if (Data != null)
            {
                retvalue.Comissoes.Add(new ComissaoData()
                {
                    ValorComissao = Data.MontanteComissao,
                    ValorImposto = Data.ImpostoSelo
                });

            }

            EvreTor.Instance.CurrentComissoesData = retvalue;
            return retvalue;
        }
    }
}
