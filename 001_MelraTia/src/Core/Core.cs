/*
 * Declares data-only request payloads; no class holds logic, so each field's type and default
 * fully describe what it accepts. Every class derives from TransactionDetailData, except
 * EnviarPedidoDetail, its subtypes and the detail classes they hold. Several wrappers nest the
 * real payload one level down, under an INPUT member, a list holder or a Pedido, and the JSON
 * shape mirrors that nesting. When read by Newtonsoft.Json, any member missing from the input
 * keeps its type default: null for strings and objects, 0 for decimals and ints, false for bools,
 * and DateTime.MinValue for dates.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using DorroVan;

namespace MelraTia.Core
{
	/// <summary>
	/// The two date fields here have different types. DataRegistoOrdem is a string, so whatever
	/// text arrives is kept unparsed. DataOperacao is a DateTime and falls back to
	/// DateTime.MinValue when absent.
	/// </summary>
	public class ResgateFundosInvestimento : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrContaInvestimento;
		public string CodigoFundo;
		/// <summary>
		/// ValorPatrimonial and NrUnidadesParticipacao are both decimals defaulting to 0, so a
		/// request that omits either looks the same as one that sends 0.
		/// </summary>
		public decimal ValorPatrimonial;
		public decimal NrUnidadesParticipacao;
		public DateTime DataOperacao;
		public string Motivo;
		public string NrContaDO;
		public string DataRegistoOrdem;

	}

	/// <summary>
	/// The payload sits under a member literally named INPUT, so the JSON reads {"INPUT":{...}}.
	/// Newtonsoft matches that name regardless of case when reading, but writes it in capitals.
	/// </summary>
	public class SubscricaoFundosInvestimentoInput : TransactionDetailData
	{
		public SubscricaoFundosInvestimento INPUT;

	}

	public class SubscricaoFundosInvestimento : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrContaInvestimento;
		public string CodigoFundo;
		public decimal ValorPatrimonial;
		public decimal NrUnidadesParticipacao;
		public DateTime DataOperacao;
		public string NrContaDO;
		/// <summary>
		/// DataRegistoOrdem is a DateTime here, unlike the string of the same name in
		/// ResgateFundosInvestimento. Text that does not parse as a date therefore fails
		/// deserialisation instead of being kept.
		/// </summary>
		public DateTime DataRegistoOrdem;

	}

	/// <summary>
	/// Carries its fields directly, with no INPUT wrapper as the fund subscription and cancellation
	/// inputs have.
	/// </summary>
	public class InserirPedidoEncerramentoContaInvestimentoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrContaIvestimento;
	}

	public class CancelarResgateFundosInvestimentoInput : TransactionDetailData
	{
		public CancelarResgateFundosInvestimento INPUT;
	}

	public class CancelarResgateFundosInvestimento : TransactionDetailData
	{
		public string NrContaInvestimento;
		public string CodigoFundo;
		public string NrResgate;
		public DateTime DataRegistoOrdem;

	}

	public class CancelarSubscricaoFundosInvestimentoInput : TransactionDetailData
	{
		public CancelarSubscricaoFundosInvestimento INPUT;
	}

	/// <summary>
	/// Has the same four fields as CancelarResgateFundosInvestimento but is a separate type, so a
	/// change to one does not reach the other.
	/// </summary>
	public class CancelarSubscricaoFundosInvestimento : TransactionDetailData
	{
		public string NrContaInvestimento;
		public string CodigoFundo;
		public string NrResgate;
		public DateTime DataRegistoOrdem;

	}

	/// <summary>
	/// MontanteMaximo is a decimal defaulting to 0, while DataLimite is a plain string, so no date
	/// format is enforced on it here.
	/// </summary>
	public class AderirAutorizacaoDebitoDirectoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string IdentificacaoEntidadeCredora;
		public string NrAutorizacaoDebito;
		public string NIBDevedor;
		public decimal MontanteMaximo;
		public string DataLimite;
	}

	/// <summary>
	/// Nests as {Recebimentos:{Recebimento:[...]}}. MontanteTotalRecebimentosSS is a separate value
	/// that nothing in these types compares with the entries. For example, entries of 10.50 and
	/// 4.50 sum to 15.00, but the field keeps whatever was sent.
	/// </summary>
	public class RecebimentoSSMultiploInput : TransactionDetailData
	{
		public Recebimentos Recebimentos;
		public string NrConta;
		public decimal MontanteTotalRecebimentosSS;
	}

	public class Recebimentos : TransactionDetailData
	{
		/// <summary>
		/// Null, not empty, when the JSON omits the list, so code iterating it must handle null.
		/// </summary>
		public List<Recebimento> Recebimento;
	}

	public class Recebimento : TransactionDetailData
	{
		public string NrContribuinte;
		public string Periodo;
		public decimal Montante;
	}

	/// <summary>
	/// ReactivarADCInput and InactivarADCInput share the same four fields; AlterarADCInput adds
	/// BIC, MontanteMaximo and DataLimite to them.
	/// </summary>
	public class ReactivarADCInput : TransactionDetailData
	{
		public string IBAN;
		public string IdCredor;
		public string NumAutorizacao;
		public string IdServico;
	}

	public class InactivarADCInput : TransactionDetailData
	{
		public string IBAN;
		public string IdCredor;
		public string NumAutorizacao;
		public string IdServico;
	}

	public class AlterarADCInput : TransactionDetailData
	{
		public string IBAN;
		public string IdCredor;
		public string NumAutorizacao;
		public string BIC;
		public string IdServico;
		public decimal MontanteMaximo;
		public string DataLimite;
	}

	public class PedidoLivroChequesInput : TransactionDetailData
	{
		public string accountNumber;
		public string checkBookType;
		public string Correio;
		public string ChequeOrdem;

	}

	/// <summary>
	/// TransferenciaPPInput and ReforcoDPInput have the same shape: a source account, a decimal
	/// amount, a counterpart account and a channel id.
	/// </summary>
	public class TransferenciaPPInput : TransactionDetailData
	{
		public string NrCtaPP;
		public decimal Montante;
		public string NrCtaContrapartida;
		public string IdCanal;

	}

	public class ReforcoDPInput : TransactionDetailData
	{
		public string NrCtaDP;
		public decimal Montante;
		public string NrCtaContrapartida;
		public string IdCanal;

	}

	/// <summary>
	/// Upper-case member names such as CID, ENTIDAD, REFPAG and TAMT become the JSON keys exactly
	/// as written. TAMT is the only decimal.
	/// </summary>
	public class PagamentoServicosInput : TransactionDetailData
	{
		public string CID;
		public string ENTIDAD;
		public string REFPAG;
		public decimal TAMT;
		public string TipoNotificacao;
		public string ContactoNotificacao;

	}

	/// <summary>
	/// Every member is a string except amount. Year and month travel as separate strings, so this
	/// type applies no date validation.
	/// </summary>
	public class PagamentosSegSocialInput : TransactionDetailData
	{
		public string sourceRequest;
		public string codeMsg;
		public string entityId;
		public string account;
		public decimal amount;
		public string paymentType;
		public string ssId;
		public string yearPayment;
		public string monthPayment;
		public string paymentFrequenceType;
		public string paymentUnit;
	}

	/// <summary>
	/// paymentDate is a DateTime and becomes DateTime.MinValue when omitted.
	/// </summary>
	public class AgendamentoPagamentoServicosInput : TransactionDetailData
	{
		public string accountNumber;
		public string entidade;
		public string referencia;
		public decimal montante;
		public DateTime paymentDate;
	}

	public class ActivacaoSubstituicaoViaVerdeInput : TransactionDetailData
	{
		public string entityId;
		public string cardId;
		public string deviceId;
	}

	/// <summary>
	/// Only amount is numeric; every other member, including nif, is a string.
	/// </summary>
	public class CarregamentoTelemovelInternetInput : TransactionDetailData
	{
		public string entityId;
		public string account;
		public string reference;
		public decimal amount;
		public string nif;
		public string TipoNotificacao;
		public string ContactoNotificacao;
		public string Entidade;
		public string CodigoParametro;
		public string ReferenciaEspecial;
		public string ReferenciaAdicional;
	}

	public class PagamentosEstadoInput : TransactionDetailData
	{
		public string entityId;
		public string account;
		public string serviceReference;
		public decimal amount;

	}

	public class PagamentoCustasJudiciaisInput : TransactionDetailData
	{
		public string account;
		public decimal amount;
		public string paymentType;
		public string actionValue;

	}

	/// <summary>
	/// Periodo and Ano are strings, so no numeric or range check applies to them here.
	/// </summary>
	public class PagamentoDUCInput : TransactionDetailData
	{
		public decimal Montante;
		public string NrContaDO;
		public string DUC;
		public string NIF;
		public string Periodo;
		public string Ano;
	}

	/// <summary>
	/// CancelarAgendamentoTesourariaInput, CancelarAdiantamentoInput and CancelarAntecipacaoInput
	/// carry the same three fields but stay separate types.
	/// </summary>
	public class CancelarAgendamentoTesourariaInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrPedido;
	}

	public class CancelarAdiantamentoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrPedido;
	}

	public class CancelarAntecipacaoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrPedido;
	}

	/// <summary>
	/// Both invoice dates default to DateTime.MinValue when omitted. Nothing here checks that
	/// DataVencimentoFactura is not before DataEmissaoFactura.
	/// </summary>
	public class CriarAgendamentoTesourariaInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrContaCATesouraria;
		public string NifFornecedor;
		public string NomeFornecedor;
		public string Morada;
		public string Localidade;
		public string CodigoPostal;
		public string CodigoArruamento;
		public string LocalidadePostal;
		public string Pais;
		public string IBANCreditar;
		public string BicSwift;
		public string Email;
		public string NrTelemovel;
		public string NrFactura;
		public decimal Valor;
		public DateTime DataEmissaoFactura;
		public DateTime DataVencimentoFactura;
		public string Descricao;

	}

	/// <summary>
	/// Mirrors CriarAgendamentoTesourariaInput, with buyer fields (NifComprador, NomeComprador) in
	/// place of the supplier ones. It has no IBANCreditar, BicSwift or Descricao.
	/// </summary>
	public class CriarAdiantamentoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrContaCATesouraria;
		public string NifComprador;
		public string NomeComprador;
		public string Morada;
		public string Localidade;
		public string CodigoPostal;
		public string CodigoArruamento;
		public string LocalidadePostal;
		public string Pais;
		public string Email;
		public string NrTelemovel;
		public string NrFactura;
		public decimal Valor;
		public DateTime DataEmissaoFactura;
		public DateTime DataVencimentoFactura;
	}

	/// <summary>
	/// Points to an existing request by NrPedido rather than repeating invoice details;
	/// ValorFactura is its only amount.
	/// </summary>
	public class CriarAntecipacaoInput : TransactionDetailData
	{
		public string SubscriptionId;
		public string NrConta;
		public string NrPedido;
		public string NrContaCreditar;
		public string Email;
		public string NrTelemovel;
		public decimal ValorFactura;

	}

	/// <summary>
	/// The only type in this file built from auto-properties instead of fields. Newtonsoft
	/// serialises both the same way by default.
	/// </summary>
	public class TransferenciaInterbancariaInput : TransactionDetailData
	{
		/// <summary>
		/// Pins the JSON name to accountNumber. A naming strategy that renames the other members
		/// leaves this one unchanged by default.
		/// </summary>
		[JsonProperty("accountNumber")]
		public string accountNumber { get; set; }

		public string nomeBeneficiario { get; set; }

		public string description { get; set; }

		public string nib { get; set; }

		/// <summary>
		/// amount is a string here, unlike the decimal amounts elsewhere, so its text is passed on
		/// without numeric parsing or rounding.
		/// </summary>
		public string amount { get; set; }

		public string operationCode { get; set; }
		/// <summary>
		/// Null when the JSON has no Notificacao object.
		/// </summary>
		public TransferenciaInterbancariaInputNotificacaoDetalhe Notificacao { get; set; }
	}

	/// <summary>
	/// This class, TransferenciaMultiplaInputNotificacaoDetalhe and
	/// TransferenciaSepaInputNotificacaoDetalhe have identical Tipo and Contacto fields. They are
	/// distinct types, each tied to its own transfer input.
	/// </summary>
	public class TransferenciaInterbancariaInputNotificacaoDetalhe : TransactionDetailData
	{
		public string Tipo;
		public string Contacto;

	}

	/// <summary>
	/// Nests as {ListaMovimentos:{Movimento:[...]}}. MontanteTotal is carried alongside the list
	/// and is not derived here from the entries' Montante values.
	/// </summary>
	public class TransferenciaMultiplaInput : TransactionDetailData
	{
		public decimal MontanteTotal;
		public string Descricao;
		public ListaMovimentosMovimento ListaMovimentos;

	}

	public class ListaMovimentosMovimento : TransactionDetailData
	{
		public List<Movimento> Movimento;
	}

	public class Movimento : TransactionDetailData
	{
		public string NrConta;
		public decimal Montante;
		public string Nib;
		public string Descricao;
		public string CodigoOperacao;
		/// <summary>
		/// Each movement carries its own notification detail, so two movements in one request can
		/// notify different contacts.
		/// </summary>
		public TransferenciaMultiplaInputNotificacaoDetalhe Notificacao;
	}

	public class TransferenciaMultiplaInputNotificacaoDetalhe : TransactionDetailData
	{
		public string Tipo;
		public string Contacto;

	}

	/// <summary>
	/// HasStrongAuthentication is a string, not a bool, so its value is passed on exactly as sent.
	/// </summary>
	public class TransferenciaSepaInput : TransactionDetailData
	{
		public string ContaDO;
		public decimal Montante;
		public string CodigoMoeda;
		public string CodigoComissao;
		public decimal MontanteComissao;
		public string ChaveRefSepa;
		public string IBANContaBeneficiario;
		public string NomeBenificiario;
		public string InformacaoComplementar;
		public string BICBancoBeneficiario;
		public string CodigoDespesas;
		public string CodigoCOE;
		public string CodigoOperacao;
		public TransferenciaSepaInputNotificacaoDetalhe Notificacao;
		public string HasStrongAuthentication;

	}

	public class TransferenciaSepaInputNotificacaoDetalhe : TransactionDetailData
	{
		public string Tipo;
		public string Contacto;

	}

	/// <summary>
	/// Splits the request into five section objects, each null when its JSON section is absent.
	/// SubscriptionId appears both here and in dadosOrdenante; the two are independent fields, and
	/// nothing here keeps them equal.
	/// </summary>
	public class TransferenciaNacionalInput : TransactionDetailData
	{
		public TransferenciaNacionalInputDadosGerais dadosGerais;
		public TransferenciaNacionalInputDadosOrdenante dadosOrdenante;
		public TransferenciaNacionalInputDadosOperacao dadosOperacao;
		public TransferenciaNacionalInputDadosBeneficiario dadosBeneficiario;
		public TransferenciaNacionalInputDadosBancoBeneficiario dadosBancoBeneficiario;
		public string SubscriptionId;

	}

	public class TransferenciaNacionalInputDadosGerais : TransactionDetailData
	{
		public string CodigoOrigem;
		public string IdOriginal;
		public string IdAnulacao;

	}

	public class TransferenciaNacionalInputDadosOrdenante : TransactionDetailData
	{
		public string ContaOrdenante;
		public string SubscriptionId;
		public string NumeroCliente;
		public string NomeOrdenante;
		public string MoradaOrdenante;
		public string LocalidadeOrdenante;
		public string PaisOrdenante;
		public string CodigoMoedaContaOrdenante;
		public string TipoOrdenante;
		public string BicOrdenante;
		public string CodigoTransaccao;
		public string HasStrongAuthentication;
		public string TipoNotificacao;
		public string ContactoNotificacao;

	}

	/// <summary>
	/// Montante is the only numeric member. The exchange rate, urgency flag and availability date
	/// are strings left unparsed.
	/// </summary>
	public class TransferenciaNacionalInputDadosOperacao : TransactionDetailData
	{
		public decimal Montante;
		public string CodigoMoedaOperacao;
		public string TaxaCambioNegociada;
		public string Urgente;
		public string DataDispinibilizacaoBeneficiario;
		public string InformacaoComplementar;
		public string NaturezaOperacao;
		public string CodigoDespesas;
		public string CodigoCOE;
		public string CodigoOperacao;
		public string Supervisor;
		public string Password;

	}

	public class TransferenciaNacionalInputDadosBeneficiario : TransactionDetailData
	{
		public string TipoContaBeneficiario;
		public string IBANContaBeneficiario;
		public string NomeBenificiario;
		public string MoradaBeneficiario;
		public string LocalidadeBeneficiario;
		public string PaisBeneficiario;

	}

	public class TransferenciaNacionalInputDadosBancoBeneficiario : TransactionDetailData
	{
		public string BICBancoBeneficiario;
		public string NomeBancoBeneficiario;
		public string BalcaoBancoBeneficiario;
		public string EnderecoBancoBeneficiario;
		public string CodigoPaisBancoBeneficiario;

	}

	/// <summary>
	/// Uses the same INPUT nesting as the fund wrappers; the schedule itself lives in
	/// CriarAgendamentoInputData.
	/// </summary>
	public class CriarAgendamentoInput : TransactionDetailData
	{
		public CriarAgendamentoInputData INPUT;
	}

	public class CriarAgendamentoInputData : TransactionDetailData
	{
		public string NrContaRef;
		public string ContaDestino;
		public string NIBDestino;
		public string Descricao;
		public string TipoOperacao;
		public string Periodicidade;
		/// <summary>
		/// DataInicio and DataFim default to DateTime.MinValue when absent, and no order between
		/// them is enforced here.
		/// </summary>
		public DateTime DataInicio;
		public DateTime DataFim;
		public decimal Montante;
		public string SubscriptionId;
	}

	/// <summary>
	/// Unlike creation, alteration takes its fields directly, with no INPUT wrapper, and identifies
	/// the schedule by ContaRef and NrRef.
	/// </summary>
	public class AlterarAgendamentoInput : TransactionDetailData
	{
		public string ContaRef;
		public string NrRef;
		public DateTime DataFim;
		public decimal Montante;
		public string SubscriptionId;

	}

	/// <summary>
	/// Detail is typed as the empty EnviarPedidoDetail base. When writing, Newtonsoft emits the
	/// runtime subtype's Pedido. Reading back with default settings creates the bare base and drops
	/// Pedido, so the concrete subtype has to come from whoever builds the object.
	/// </summary>
	public class EnviarPedidoInput : TransactionDetailData
	{
		public EnviarPedidoDetail Detail;
		public string Tipo;
		/// <summary>
		/// Holds a Newtonsoft JObject, so any JSON object passes through with no fixed shape or
		/// validation.
		/// </summary>
		public JObject XmlDocument;

		public string CodigoDeBalcao;
		public string NrConta;
	}

	/// <summary>
	/// Marker base with no members; each of the three subtypes below adds a Pedido of its own
	/// detail type.
	/// </summary>
	public class EnviarPedidoDetail
	{
	}

	public class EnviarPedidoFinanciamento : EnviarPedidoDetail
	{
		public EnviarPedidoFinanciamentoDetail Pedido;
	}

	/// <summary>
	/// Plafond and Subscricao default to false and 0 when omitted, so an absent value cannot be
	/// told apart from an explicit false or 0.
	/// </summary>
	public class EnviarPedidoFinanciamentoDetail
	{
		public string SubscricaoEmpresa;
		public int Subscricao;
		public string Representante;
		public DateTime Data;
		public string Numero;
		public string Estado;
		public string Conta;
		public bool Plafond;
		public string MoedaFinanciamento;
		public string MoedaFacturacao;
		public decimal Montante;
		public string Prazo;
		public DateTime DataVencimento;
		public string FinalidadeCredito;
		public string ComRemessaExportacao;
		public string Documentos;
	}

	public class EnviarPedidoCartaoAdicional : EnviarPedidoDetail
	{
		public EnviarPedidoCartaoAdicionalDetail Pedido;
	}

	/// <summary>
	/// Empregado and Cartao are nested objects, each null when absent from the JSON.
	/// </summary>
	public class EnviarPedidoCartaoAdicionalDetail
	{
		public DateTime Data;
		public string Numero;
		public string Estado;
		public string CartaoPretendido;
		public EnviarPedidoCartaoAdicionalEmpregadoDetail Empregado;
		public EnviarPedidoCartaoAdicionalCartaoDetail Cartao;
	}

	public class EnviarPedidoCartaoAdicionalEmpregadoDetail
	{
		public string Nome;
		public string Morada;
		public string Telefone;
		public string HabilitacoesLiterarias;
		public string SituacaoProfissional;
		public string BilheteIdentidade;
		public DateTime DataNascimento;
		public string NIF;
		public string NumeroEmpregado;
		public string Departamento;
		public string Funcao;
		public string NomeGravarCartao;
		public string Sexo;
	}

	public class EnviarPedidoCartaoAdicionalCartaoDetail
	{
		public decimal LimiteCartao;
		public string TipoLimiteCartao;
		/// <summary>
		/// LevantamentoATM is a bool, but LimiteSemanalLevantamentoATM is a string, so the limit's
		/// text is not parsed.
		/// </summary>
		public bool LevantamentoATM;
		public string LimiteSemanalLevantamentoATM;
		public string TipoCartao;
	}

	public class EnviarPedidoAlteracaoLimiteCredito : EnviarPedidoDetail
	{
		public EnviarPedidoAlteracaoLimiteCreditoDetail Pedido;
	}

	public class EnviarPedidoAlteracaoLimiteCreditoDetail
	{
		public DateTime Data;
		public string Numero;
		public string Estado;
		public string Nome;
		public string NumeroCartao;
		public string ContaCredito;
		public string TipoAlteracao;
		/// <summary>
		/// LimiteActual and LimiteSolicitado are strings, so no numeric comparison between them
		/// happens here. InicioPeriodo and FimPeriodo default to DateTime.MinValue.
		/// </summary>
		public string LimiteActual;
		public string LimiteSolicitado;
		public string Justificativo;
		public DateTime InicioPeriodo;
		public DateTime FimPeriodo;
	}

	/// <summary>
	/// AllowOIC is an int rather than a bool, so an omitted value reads as 0; NumberOfRecords
	/// likewise defaults to 0.
	/// </summary>
	public class PutFileInput : TransactionDetailData
	{
		public string DocumentType;
		public string FileName;
		public decimal Amount;
		public DateTime ProcessingDate;
		public string LorderioEntity;
		public int NumberOfRecords;
		public string OperationCode;
		public string Nib;
		public int AllowOIC;

	}

	/// <summary>
	/// The collection file variant carries creditor and contract identifiers in place of LorderioEntity
	/// and the OIC flag.
	/// </summary>
	public class PutFileC2BInput : TransactionDetailData
	{
		public string DocumentType;
		public string FileName;
		public decimal Amount;
		public DateTime ProcessingDate;
		public int NumberOfRecords;
		public string RefLote;
		public string ServiceType;
		public string IBAN;
		public string IdContrato;
		public string IdCredor;
	}

	/// <summary>
	/// InsertOEI_EURInput and InsertOEI_OthersInput declare the same 31 members in the same order,
	/// so JSON for one fits the other. A change to one type does not carry over to the other.
	/// </summary>
	public class InsertOEI_EURInput : TransactionDetailData
	{
		public string nome;
		public string nif;
		public string residente;
		public string liqPor;
		public string contaOrdDeb;
		public string moedaConta;
		public string moedaOper;
		public decimal montante;
		public string numClip;
		public string taxaCambioNegociado;
		public string urgencia;
		public string nomeBenef;
		public string moradaBenef1;
		public string moradaBenef2;
		public string moradaBenef3;
		public string contaCred;
		public string numContacred;
		public string infoCompl;
		public string nomeBancoBenef;
		public string balcBancoBenef;
		public string morBancoBenef;
		public string paisBancoBenef;
		public string SWFBancoBenef;
		public string tipoDespesas;
		public string natOper;
		public string COE;
		public string emailDestinatario;
		/// <summary>
		/// montante and montanteCativar are the only decimals here, and both default to 0.
		/// </summary>
		public decimal montanteCativar;
		public string motivo;
		public string nib;
		public string moradaOrde;

	}

	public class InsertOEI_OthersInput : TransactionDetailData
	{
		public string nome;
		public string nif;
		public string residente;
		public string liqPor;
		public string contaOrdDeb;
		public string moedaConta;
		public string moedaOper;
		public decimal montante;
		public string numClip;
		public string taxaCambioNegociado;
		public string urgencia;
		public string nomeBenef;
		public string moradaBenef1;
		public string moradaBenef2;
		public string moradaBenef3;
		public string contaCred;
		public string numContacred;
		public string infoCompl;
		public string nomeBancoBenef;
		public string balcBancoBenef;
		public string morBancoBenef;
		public string paisBancoBenef;
		public string SWFBancoBenef;
		public string tipoDespesas;
		public string natOper;
		public string COE;
		public string emailDestinatario;
		public decimal montanteCativar;
		public string motivo;
		public string nib;
		public string moradaOrde;

	}
}
